// Stand-in for the phone's LINQ to SQL mapping attributes (System.Data.Linq.Mapping).
using System;

namespace System.Data.Linq.Mapping
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class TableAttribute : Attribute
    {
        public string Name { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class ColumnAttribute : Attribute
    {
        /// <summary>
        /// Has only four of the library attribute's settings.
        /// </summary>
        public string Name { get; set; }
        public bool IsPrimaryKey { get; set; }
        public string DbType { get; set; }
        public bool CanBeNull { get; set; }
    }
}
