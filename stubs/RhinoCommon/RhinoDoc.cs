// Stand-in for Rhino's document and units (RhinoCommon's Rhino.RhinoDoc, UnitSystem and RhinoMath). Rhino is a CAD host, neither served nor
// rebuilt here: this holds only what SYDENOR calls, so that its code can run without Rhino.
using System;
using System.IO;
using System.Linq;
using Rhino.DocObjects;
using Rhino.DocObjects.Tables;

namespace Rhino
{
    public enum UnitSystem
    {
        Millimeters = 2,
        Centimeters = 3,
        Meters = 4,
    }

    public static class RhinoMath
    {
        /// <summary>
        /// The factor that turns lengths in one unit system into another.
        /// </summary>
        public static double UnitScale(UnitSystem from, UnitSystem to)
        {
            return Metres(from) / Metres(to);
        }

        private static double Metres(UnitSystem unit)
        {
            return unit == UnitSystem.Millimeters ? 0.001 : unit == UnitSystem.Centimeters ? 0.01 : 1;
        }
    }

    public class RhinoDoc
    {
        public static RhinoDoc ActiveDoc { get; private set; }

        public static event EventHandler<RhinoObjectEventArgs> AddRhinoObject;
        public static event EventHandler<RhinoObjectEventArgs> DeleteRhinoObject;

        public ObjectTable Objects { get; }
        public InstanceDefinitionTable InstanceDefinitions { get; }
        public StringTable Strings { get; } = new StringTable();
        public ViewTable Views { get; } = new ViewTable();
        public UnitSystem ModelUnitSystem { get; set; } = UnitSystem.Millimeters;

        private RhinoDoc()
        {
            Objects = new ObjectTable(this);
            InstanceDefinitions = new InstanceDefinitionTable();
        }

        /// <summary>
        /// A new empty document, made the active one. The template is not read here.
        /// </summary>
        public static RhinoDoc Create(string modelTemplateFileName)
        {
            ActiveDoc = new RhinoDoc();
            return ActiveDoc;
        }

        /// <summary>
        /// Stands in for Rhino's file writers (IGES, DWG): writes the ids of the selected objects, one a line.
        /// </summary>
        public bool ExportSelected(string filePath)
        {
            File.WriteAllLines(filePath, Objects.GetSelectedObjects().Select(o => o.Id.ToString()));
            return true;
        }

        internal void OnAddRhinoObject(RhinoObject obj)
        {
            AddRhinoObject?.Invoke(this, new RhinoObjectEventArgs(obj));
        }

        internal void OnDeleteRhinoObject(RhinoObject obj)
        {
            DeleteRhinoObject?.Invoke(this, new RhinoObjectEventArgs(obj));
        }
    }
}
