/*
 * STAND-IN: the native COM server that hands out DSITEMENUMLib's item-property collections cannot
 * be had here. These two managed classes implement IItemProperties and IItemProperty so that a
 * caller can be run against the interfaces: the collection really keeps, adds, finds by index,
 * removes, clears and copies its properties. An index is the 0-based position of a property.
 */
namespace ItemProperties
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using DSITEMENUMLib;

    public class ItemProperty : IItemProperty
    {
        public object ID { get; set; }

        public object value { get; set; }

        public object DisplayName { get; set; }
    }

    public class ItemProperties : IItemProperties
    {
        private readonly List<IItemProperty> _properties = new List<IItemProperty>();

        public IItemProperty this[object index]
        {
            get { return _properties[Convert.ToInt32(index)]; }
        }

        public int count
        {
            get { return _properties.Count; }
        }

        /// <summary>
        /// No item object stands behind this collection.
        /// </summary>
        public object ItemObject
        {
            get { return null; }
        }

        /// <summary>
        /// An argument left out arrives as Missing and is kept as null.
        /// </summary>
        public IItemProperty Add(ref object ID, ref object value, ref object DisplayName)
        {
            var property = new ItemProperty { ID = Given(ID), value = Given(value), DisplayName = Given(DisplayName) };
            _properties.Add(property);
            return property;
        }

        public void Clear()
        {
            _properties.Clear();
        }

        public void Remove(ref object index)
        {
            _properties.RemoveAt(Convert.ToInt32(index));
        }

        public void CopyTo(IItemProperties DestProps)
        {
            foreach (var property in _properties)
            {
                object id = property.ID, value = property.value, displayName = property.DisplayName;
                DestProps.Add(ref id, ref value, ref displayName);
            }
        }

        private static object Given(object argument)
        {
            return argument is Missing ? null : argument;
        }
    }
}
