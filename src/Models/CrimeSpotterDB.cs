/*
 * Maps the crime-report database for LINQ to SQL: a data context exposes the category and post
 * tables, and each post links to its category by foreign key and owns a set of images that point
 * back to it.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace CrimeSpotterServer.Models
{
    public class CrimeSpotterDBDataContext : DataContext
    {
        /// <summary>
        /// The connection string goes to a SqlServer connection, which rewrites some T-SQL forms in
        /// each command before it runs.
        /// </summary>
        public CrimeSpotterDBDataContext(String connection) : base(new SqlServer(connection)) { }

        public Table<Category> Categories { get { return GetTable<Category>(); } }
        public Table<CrimePost> CrimePosts { get { return GetTable<CrimePost>(); } }
    }

    [Table]
    public class Category
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public long ID { get; set; }
        [Column] public String CategoryName { get; set; }
        [Column] public String CategoryIcon { get; set; }
    }

    [Table]
    public class CrimePost
    {
        public CrimePost()
        {
            // Adding an image to Images sets that image's CrimePost to this post; removing one
            // leaves its reference unchanged.
            Images = new EntitySet<Image>(img => img.CrimePost = this, null);
        }

        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public long ID { get; set; }
        [Column] public DateTime DatePosted { get; set; }
        [Column] public long FKUserID { get; set; }
        [Column] public long FKCategoryID { get; set; }
        [Column] public String Message { get; set; }
        [Column] public String Location { get; set; }
        [Column] public String LocationLatitude { get; set; }
        [Column] public String LocationLongitude { get; set; }
        /// <summary>
        /// Loaded by matching FKCategoryID to the category's primary key, ID.
        /// </summary>
        [Association(ThisKey = "FKCategoryID", IsForeignKey = true)] public Category Category { get; set; }
        [Association(OtherKey = "FKCrimePostID")] public EntitySet<Image> Images { get; set; }
    }

    [Table]
    public class Image
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public long ID { get; set; }
        [Column] public long FKCrimePostID { get; set; }
        [Column] public String ImageBase64 { get; set; }
        [Association(ThisKey = "FKCrimePostID", IsForeignKey = true)] public CrimePost CrimePost { get; set; }
    }
}
