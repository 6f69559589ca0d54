// Stand-in for the SQLiteNetExtensions(.Async) extension methods (GetAllWithChildrenAsync, UpdateWithChildrenAsync).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;
using SQLite;
using SQLiteNetExtensions.Attributes;

namespace SQLiteNetExtensionsAsync.Extensions
{
    public static class ReadOperations
    {
        /// <summary>
        /// Only one-to-many properties are filled here; the library's method also loads other
        /// relationship kinds and can read recursively.
        /// </summary>
        public static async Task<List<T>> GetAllWithChildrenAsync<T>(this SQLiteAsyncConnection conn) where T : new()
        {
            List<T> items = await conn.Table<T>().ToListAsync();
            TableMapping mapping = await conn.GetMappingAsync(typeof(T));
            foreach (PropertyInfo prop in Relations.Properties(typeof(T)))
            {
                foreach (T item in items)
                {
                    IList list = (IList)Activator.CreateInstance(prop.PropertyType);
                    foreach (object child in await Relations.ChildrenOf(conn, mapping, prop, mapping.PK.GetValue(item)))
                    {
                        list.Add(child);
                    }
                    prop.SetValue(item, list);
                }
            }
            return items;
        }
    }

    public static class WriteOperations
    {
        public static async Task UpdateWithChildrenAsync(this SQLiteAsyncConnection conn, object element)
        {
            await conn.UpdateAsync(element);
            TableMapping mapping = await conn.GetMappingAsync(element.GetType());
            object key = mapping.PK.GetValue(element);
            foreach (PropertyInfo prop in Relations.Properties(element.GetType()))
            {
                PropertyInfo fk = Relations.ForeignKeyOf(prop, element.GetType());
                TableMapping childMapping = await conn.GetMappingAsync(Relations.ChildType(prop));
                HashSet<object> listed = new HashSet<object>();
                IList children = (IList)prop.GetValue(element);
                if (children != null)
                {
                    foreach (object child in children)
                    {
                        // Each listed child row is rewritten in full here; the library changes
                        // only the foreign-key column, with its own update statement.
                        fk.SetValue(child, Convert.ChangeType(key, Nullable.GetUnderlyingType(fk.PropertyType) ?? fk.PropertyType));
                        await conn.UpdateAsync(child);
                        listed.Add(childMapping.PK.GetValue(child));
                    }
                }
                // A dropped child gets the key property's default here (0 for int, null for int?);
                // the library writes NULL into the column.
                object cleared = fk.PropertyType.IsValueType ? Activator.CreateInstance(fk.PropertyType) : null; // 0
                foreach (object stale in await Relations.ChildrenOf(conn, mapping, prop, key))
                {
                    if (!listed.Contains(childMapping.PK.GetValue(stale)))
                    {
                        fk.SetValue(stale, cleared);
                        await conn.UpdateAsync(stale);
                    }
                }
            }
        }
    }

    internal static class Relations
    {
        internal static IEnumerable<PropertyInfo> Properties(Type type)
        {
            foreach (PropertyInfo prop in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (prop.GetCustomAttribute<OneToManyAttribute>(true) != null)
                {
                    yield return prop;
                }
            }
        }

        internal static Type ChildType(PropertyInfo prop)
        {
            return prop.PropertyType.GetGenericArguments()[0];
        }

        internal static PropertyInfo ForeignKeyOf(PropertyInfo prop, Type parentType)
        {
            foreach (PropertyInfo p in ChildType(prop).GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                ForeignKeyAttribute fk = p.GetCustomAttribute<ForeignKeyAttribute>(true);
                if (fk != null && fk.ForeignType.IsAssignableFrom(parentType))
                {
                    return p;
                }
            }
            throw new InvalidOperationException("No [ForeignKey] to " + parentType.Name + " on " + ChildType(prop).Name);
        }

        internal static async Task<List<object>> ChildrenOf(SQLiteAsyncConnection conn, TableMapping parent, PropertyInfo prop, object key)
        {
            TableMapping child = await conn.GetMappingAsync(ChildType(prop));
            string column = child.FindColumnWithPropertyName(ForeignKeyOf(prop, parent.MappedType).Name).Name;
            return await conn.QueryAsync(child, "select * from \"" + child.TableName + "\" where \"" + column + "\" = ?", key);
        }
    }
}
