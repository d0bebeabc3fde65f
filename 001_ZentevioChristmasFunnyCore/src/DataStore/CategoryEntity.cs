/*
 * Maps rows of the Categories table to objects that FunnyDataProvider reads through LINQ to SQL.
 */
using System.Data.Linq.Mapping;

namespace Zentevio.Christmas.Funny.Core.DataStore
{
    [Table(Name = "Categories")]
    public class CategoryEntity
    {
        [Column(Name = "CategoryID")]
        public int CategoryID { get; set; }
        [Column(Name = "Name")]
        public string Name { get; set; }

    }
}
