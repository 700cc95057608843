/*
 * Turns a sequence of objects into a DataTable by reflection: one column per named property, typed
 * as that property, and one row per item holding the values in the same order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace TorneVel.QR.Common
{
    static class DataTableUtil
    {
        /// <summary>
        /// 指定したプロパティ名ごとに列（プロパティの型）を作り、1件1行にしたDataTableを返す
        /// </summary>
        public static DataTable toDataTable<T>(String[] property_names, IEnumerable<T> items)
        {
            // A name that T lacks gives null from GetProperty, and that null then throws
            // NullReferenceException at property.Name.
            var properties = property_names.Select(name => typeof(T).GetProperty(name)).ToArray();
            var table = new DataTable();
            foreach (var property in properties)
            {
                table.Columns.Add(property.Name, property.PropertyType);
            }
            foreach (var item in items)
            {
                table.Rows.Add(properties.Select(property => property.GetValue(item)).ToArray());
            }
            return table;
        }
    }
}
