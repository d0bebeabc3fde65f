// Stand-in for the phone's LINQ to SQL Table<T>: the rows of one XML table element, queried with
// LINQ to objects.
using System.Collections;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Xml.Linq;

namespace System.Data.Linq
{
    internal interface ITable
    {
        void Save();
    }

    public sealed class Table<T> : IQueryable<T>, ITable where T : new()
    {
        private readonly XElement element;
        private readonly List<T> rows = new List<T>();
        private readonly IQueryable<T> query;
        private readonly Dictionary<PropertyInfo, string> columns = new Dictionary<PropertyInfo, string>();

        internal Table(XElement root)
        {
            string name = typeof(T).GetCustomAttribute<TableAttribute>().Name;
            foreach (var property in typeof(T).GetProperties())
            {
                var column = property.GetCustomAttribute<ColumnAttribute>();
                if (column != null)
                {
                    // IsPrimaryKey and DbType are ignored here; LINQ to SQL uses them for row
                    // identity and column types.
                    this.columns[property] = column.Name ?? property.Name;
                }
            }

            this.element = root.Element(name);
            foreach (var rowElement in this.element.Elements())
            {
                var row = new T();
                foreach (var column in this.columns)
                {
                    var value = rowElement.Attribute(column.Value);
                    if (value != null)
                    {
                        column.Key.SetValue(row, Convert.ChangeType(value.Value, column.Key.PropertyType, CultureInfo.InvariantCulture));
                    }
                }
                this.rows.Add(row);
            }
            // Queries run over rows read once into memory, not translated to SQL as in LINQ to
            // SQL.
            this.query = this.rows.AsQueryable();
        }

        /// <summary>
        /// Rewrites every row, changed or not, where LINQ to SQL sends only the tracked changes.
        /// </summary>
        void ITable.Save()
        {
            this.element.RemoveNodes();
            foreach (var row in this.rows)
            {
                var rowElement = new XElement("Row");
                foreach (var column in this.columns)
                {
                    var value = column.Key.GetValue(row);
                    if (value != null)
                    {
                        rowElement.SetAttributeValue(column.Value, Convert.ToString(value, CultureInfo.InvariantCulture));
                    }
                }
                this.element.Add(rowElement);
            }
        }

        public Type ElementType { get { return this.query.ElementType; } }
        public Expression Expression { get { return this.query.Expression; } }
        public IQueryProvider Provider { get { return this.query.Provider; } }
        public IEnumerator<T> GetEnumerator() { return this.rows.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}
