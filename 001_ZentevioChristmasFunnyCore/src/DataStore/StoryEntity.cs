/*
 * Maps the Stories table and defines the data context that FunnyDataProvider opens once per call.
 * StoryID is the primary key, which LINQ to SQL needs in order to track and submit IsFavorite
 * updates.
 */
using System.Data.Linq.Mapping;
using System.Data.Linq;

namespace Zentevio.Christmas.Funny.Core.DataStore
{
    [Table( Name= "Stories")]
    public class StoryEntity
    {
        [Column( Name="StoryID", IsPrimaryKey=true, DbType="INT NOT NULL",CanBeNull=false)]
        public int StoryID { get; set; }
        [Column( Name="Content")]
        public string Content { get; set; }
        [Column( Name="IsFavorite")]
        public string IsFavorite { get; set; }
        [Column( Name="CategoryID")]
        public int CategoryID { get; set; }

    }
    public class FunnyDataContext : DataContext
    {
        public Table<StoryEntity> Stories;
        public Table<CategoryEntity> Categories;

        public FunnyDataContext(string conn):base(conn){}
    }
}
