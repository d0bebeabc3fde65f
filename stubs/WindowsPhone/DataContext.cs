// Stand-in for the phone's LINQ to SQL DataContext over SQL Server Compact: "isostore:/NAME" is
// NAME in the application's isolated store, held as XML, an element per table and a row element
// per row with a column per attribute.
using System.Collections.Generic;
using System.IO;
using System.IO.IsolatedStorage;
using System.Reflection;
using System.Xml.Linq;

namespace System.Data.Linq
{
    public class DataContext : IDisposable
    {
        private const string IsoStore = "isostore:/";
        private readonly string fileName;
        private readonly XDocument document;
        private readonly List<ITable> tables = new List<ITable>();

        public DataContext(string fileOrConnection)
        {
            this.fileName = fileOrConnection.StartsWith(IsoStore) ? fileOrConnection.Substring(IsoStore.Length) : fileOrConnection;
            using (var store = IsolatedStorageFile.GetUserStoreForApplication())
            using (var stream = store.OpenFile(this.fileName, FileMode.Open, FileAccess.Read))
            {
                this.document = XDocument.Load(stream);
            }

            // Fills the Table<T> fields, as LINQ to SQL does.
            foreach (FieldInfo field in GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (field.FieldType.IsGenericType && field.FieldType.GetGenericTypeDefinition() == typeof(Table<>))
                {
                    var table = (ITable)Activator.CreateInstance(field.FieldType, BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { this.document.Root }, null);
                    this.tables.Add(table);
                    field.SetValue(this, table);
                }
            }
        }

        /// <summary>
        /// Writes every loaded row's values back to the file.
        /// </summary>
        public void SubmitChanges()
        {
            foreach (var table in this.tables)
            {
                table.Save();
            }
            using (var store = IsolatedStorageFile.GetUserStoreForApplication())
            using (var stream = store.OpenFile(this.fileName, FileMode.Create, FileAccess.Write))
            {
                this.document.Save(stream);
            }
        }

        public void Dispose()
        {
        }
    }
}
