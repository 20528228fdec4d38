/*
 * Saves crime reports and lists crime categories, and answers each request with a JSON string.
 * PostCrime reads named fields from the posted name/value pairs and looks up the category. It then
 * builds a CrimePost with its images and submits it through the controller's data context.
 * GetAllCrimeCategories queries the same context.
 */
using CrimeSpotterServer.Models;
using MongoDB.Bson.Serialization;
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using MongoDB.Bson;

namespace CrimeSpotterServer.Controllers
{
    public class CrimeController : Controller
    {
        /// <summary>
        /// Each controller instance opens one data context from the CrimespotterDb connection
        /// string, and both actions use it.
        /// </summary>
        private CrimeSpotterDBDataContext crimeSpotDb = new CrimeSpotterDBDataContext(System.Configuration.ConfigurationManager.ConnectionStrings["CrimespotterDb"].ConnectionString);

        public String PostCrime(NameValuePair[] data)
        {
            PostResponse p = new PostResponse { SaveSuccess = false, ResponseMessage = "Crime not posted" };
            // Each field comes from the first pair with that exact, case-sensitive name, and
            // UserID must parse as a long, so "42" becomes 42.
            long UserID = long.Parse(data.Where(x => x.name == "UserID").FirstOrDefault().value.ToString());
            String description = data.Where(x => x.name == "Description").FirstOrDefault().value;
            String location = data.Where(x => x.name == "Location").FirstOrDefault().value;
            String locationLatitude = data.Where(x => x.name == "LocationLatitude").FirstOrDefault().value;
            String locationLongitude = data.Where(x => x.name == "LocationLongitude").FirstOrDefault().value;
            String category = data.Where(x => x.name == "Category").FirstOrDefault().value;
            // The Images value is written as a JSON string, read back as plain text, and that text
            // is then parsed as a string array.
            String[] images = BsonSerializer.Deserialize<String[]>(BsonSerializer.Deserialize<String>(data.Where(x => x.name == "Images").FirstOrDefault().value.ToJson()));

            CrimePost post = new CrimePost();

            // Category names match case-insensitively, so "theft" finds Theft. If nothing matches,
            // the failure response is returned and nothing is saved.
            Category saveCategory = crimeSpotDb.Categories.Where(cat => cat.CategoryName.ToLower() == category.ToLower()).FirstOrDefault();
            if (saveCategory == null)
            {
                return p.ToJson();
            }

            post.Category = saveCategory;
            post.DatePosted = DateTime.Now;
            post.FKUserID = UserID;
            post.FKCategoryID = saveCategory.ID;
            post.Message = description;
            post.Location = location;
            post.LocationLatitude = locationLatitude;
            post.LocationLongitude = locationLongitude;

            // Each image string becomes its own Image attached to the post, and SubmitChanges
            // below writes the post and these images together.
            foreach (String img in images)
            {
                Image savedImg = new Image();
                savedImg.ImageBase64 = img;
                post.Images.Add(savedImg);
            }

            crimeSpotDb.CrimePosts.InsertOnSubmit(post);
            crimeSpotDb.SubmitChanges();

            p.SaveSuccess = true;
            p.ResponseMessage = "Reported Submitted Succesfully!";

            return p.ToJson();
        }

        public String PostCrimeComment(NameValuePair[] formData)
        {

            PostResponse resp = new PostResponse
            {
                SaveSuccess = false,
                ResponseMessage = "Comment Not Posted"
            };

            return resp.ToJson();
        }

        /// <summary>
        /// Gets the Crime Post Category Types like Theft, Murder, etc.
        /// </summary>
        /// <returns>A JSON OBJECT</returns>
        public String GetAllCrimeCategories()
        {
            // The projection turns ID into a string, and ToList runs the query before the list is
            // serialized.
            var categories = crimeSpotDb.Categories
                .Select(c => new
                {
                    ID = c.ID.ToString(),
                    CategoryName = c.CategoryName,
                    CategoryIcon = c.CategoryIcon
                })
                .ToList();

            return categories.ToJson();

        }
    }
}
