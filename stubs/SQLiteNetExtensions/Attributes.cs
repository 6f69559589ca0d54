// Stand-in for the SQLiteNetExtensions attributes (SQLiteNetExtensions.Attributes) used by Journal's models.
using System;
using SQLite;

namespace SQLiteNetExtensions.Attributes
{
    public enum CascadeOperation
    {
        None = 0,
        All = 1
    }

    // A List<C> filled with the C rows whose [ForeignKey] points here; an IgnoreAttribute so sqlite-net maps no column.
    [AttributeUsage(AttributeTargets.Property)]
    public class OneToManyAttribute : IgnoreAttribute
    {
        public CascadeOperation CascadeOperations { get; set; }
    }

    // A real column holding the primary key of a ForeignType row.
    [AttributeUsage(AttributeTargets.Property)]
    public class ForeignKeyAttribute : Attribute
    {
        public ForeignKeyAttribute(Type foreignType)
        {
            ForeignType = foreignType;
        }

        public Type ForeignType { get; private set; }
    }
}
