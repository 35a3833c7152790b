// Stand-in for RhinoCommon's Rhino.DocObjects and Rhino.DocObjects.Tables (Rhino is a CAD host, neither
// served nor rebuilt here): the objects, block definitions and text of a document, as SYDENOR calls them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Rhino.Geometry;

namespace Rhino.DocObjects
{
    public enum ObjectType
    {
        None = 0,
        InstanceReference = 4096,
    }

    public class ObjectAttributes
    {
        private readonly Dictionary<string, string> userStrings = new Dictionary<string, string>();

        public string GetUserString(string key)
        {
            return userStrings.TryGetValue(key, out var value) ? value : null;
        }

        public bool SetUserString(string key, string value)
        {
            userStrings[key] = value;
            return true;
        }
    }

    public class RhinoObject
    {
        public Guid Id { get; } = Guid.NewGuid();
        public virtual ObjectType ObjectType => ObjectType.None;
        public ObjectAttributes Attributes { get; internal set; } = new ObjectAttributes();
        public virtual GeometryBase Geometry { get; }
        public bool IsValid => Geometry != null && Geometry.IsValid;
        internal bool IsSelected { get; set; }

        internal RhinoObject(GeometryBase geometry)
        {
            Geometry = geometry;
        }
    }

    public class InstanceObject : RhinoObject
    {
        public InstanceDefinition InstanceDefinition { get; }
        public Transform InstanceXform { get; }
        public override ObjectType ObjectType => ObjectType.InstanceReference;
        public override GeometryBase Geometry => new InstanceReferenceGeometry(InstanceDefinition, InstanceXform);

        internal InstanceObject(InstanceDefinition definition, Transform xform) : base(null)
        {
            InstanceDefinition = definition;
            InstanceXform = xform;
        }
    }

    public class InstanceDefinition
    {
        private readonly RhinoObject[] objects;

        public string Name { get; }
        public int Index { get; }
        /// <summary>
        /// No definition is deleted here.
        /// </summary>
        public bool IsDeleted { get; }

        internal InstanceDefinition(string name, int index, IEnumerable<GeometryBase> geometry)
        {
            Name = name;
            Index = index;
            objects = geometry.Select(g => new RhinoObject(g)).ToArray();
        }

        public RhinoObject[] GetObjects()
        {
            return objects.ToArray();
        }
    }

    public class RhinoObjectEventArgs : EventArgs
    {
        public RhinoObject TheObject { get; }

        internal RhinoObjectEventArgs(RhinoObject obj)
        {
            TheObject = obj;
        }
    }
}

namespace Rhino.DocObjects.Tables
{
    public class ObjectTable : IEnumerable<RhinoObject>
    {
        private readonly RhinoDoc document;
        private readonly List<RhinoObject> objects = new List<RhinoObject>();

        internal ObjectTable(RhinoDoc document)
        {
            this.document = document;
        }

        public Guid AddInstanceObject(int instanceDefinitionIndex, Transform instanceXform, ObjectAttributes attributes)
        {
            var definition = document.InstanceDefinitions[instanceDefinitionIndex];
            if (definition == null)
            {
                return Guid.Empty;
            }
            var instance = new InstanceObject(definition, instanceXform) { Attributes = attributes ?? new ObjectAttributes() };
            objects.Add(instance);
            document.OnAddRhinoObject(instance);
            return instance.Id;
        }

        /// <summary>
        /// The quiet flag is ignored; an unknown id simply returns false.
        /// </summary>
        public bool Delete(Guid objectId, bool quiet)
        {
            var obj = Find(objectId);
            if (obj == null)
            {
                return false;
            }
            objects.Remove(obj);
            document.OnDeleteRhinoObject(obj);
            return true;
        }

        private RhinoObject Find(Guid objectId)
        {
            return objects.FirstOrDefault(o => o.Id == objectId);
        }

        public bool Select(Guid objectId)
        {
            var obj = Find(objectId);
            if (obj == null)
            {
                return false;
            }
            obj.IsSelected = true;
            return true;
        }

        public int UnselectAll()
        {
            var selected = objects.Where(o => o.IsSelected).ToList();
            selected.ForEach(o => o.IsSelected = false);
            return selected.Count;
        }

        internal IEnumerable<RhinoObject> GetSelectedObjects()
        {
            return objects.Where(o => o.IsSelected).ToList();
        }

        public IEnumerator<RhinoObject> GetEnumerator()
        {
            return objects.ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class InstanceDefinitionTable : IEnumerable<InstanceDefinition>
    {
        private readonly List<InstanceDefinition> definitions = new List<InstanceDefinition>();

        public InstanceDefinition this[int index] => index >= 0 && index < definitions.Count ? definitions[index] : null;

        /// <summary>
        /// Adds a block definition and returns its index, or -1 when the name is taken or empty.
        /// </summary>
        public int Add(string name, string description, Point3d basePoint, IEnumerable<GeometryBase> geometry)
        {
            if (string.IsNullOrEmpty(name) || definitions.Any(d => d.Name == name))
            {
                return -1;
            }
            definitions.Add(new InstanceDefinition(name, definitions.Count, geometry));
            return definitions.Count - 1;
        }

        public IEnumerator<InstanceDefinition> GetEnumerator()
        {
            return definitions.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class StringTable
    {
        private readonly Dictionary<string, string> values = new Dictionary<string, string>();

        public string GetValue(string key)
        {
            return values.TryGetValue(key, out var value) ? value : null;
        }

        /// <summary>
        /// Sets the text under key and returns the value it had before, or null.
        /// </summary>
        public string SetString(string key, string value)
        {
            var previous = GetValue(key);
            values[key] = value;
            return previous;
        }
    }
}
