// Stand-in for the maker's data object utility (SYMETEC_COMMON_LIB), which can't be had:
// turns a list of data objects into a DataTable (a column per public property) and back.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;

namespace SYMETEC_COMMON_LIB.Utility
{
    public static class DataObjectUtility
    {
        private static PropertyInfo[] GetColumns(Type type)
        {
            return type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.GetIndexParameters().Length == 0).ToArray();
        }

        public static DataTable List2DataTable<T>(this IEnumerable<T> list)
        {
            var table = new DataTable(typeof(T).Name);
            PropertyInfo[] properties = GetColumns(typeof(T));
            foreach (PropertyInfo property in properties)
            {
                table.Columns.Add(property.Name, Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType);
            }
            foreach (T item in list ?? Enumerable.Empty<T>())
            {
                table.Rows.Add(properties.Select(p => p.GetValue(item) ?? DBNull.Value).ToArray());
            }
            return table;
        }

        /// <summary>Copies every public property that both objects have (by name) from source to target.</summary>
        public static void CopyDataObject(object source, object target)
        {
            foreach (PropertyInfo property in GetColumns(source.GetType()))
            {
                PropertyInfo to = target.GetType().GetProperty(property.Name, BindingFlags.Public | BindingFlags.Instance);
                if (to != null && to.CanWrite && to.PropertyType.IsAssignableFrom(property.PropertyType))
                {
                    to.SetValue(target, property.GetValue(source));
                }
            }
        }

        /// <summary>The rows of a DataTable as data objects: each column fills the property of its name.</summary>
        public static List<T> DataTable2List<T>(DataTable table)
        {
            var result = new List<T>();
            foreach (DataRow row in table.Rows)
            {
                T item = Activator.CreateInstance<T>();
                foreach (DataColumn column in table.Columns)
                {
                    PropertyInfo property = typeof(T).GetProperty(column.ColumnName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                    if (property == null || !property.CanWrite || row[column] == DBNull.Value)
                    {
                        continue;
                    }
                    Type target = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                    property.SetValue(item, target.IsEnum ? Enum.ToObject(target, row[column]) : Convert.ChangeType(row[column], target));
                }
                result.Add(item);
            }
            return result;
        }
    }
}
