// Stand-in for the EasyExcel asset (EasyExcel): a data manager that loads its tables through a loader,
// the settings that name where generated tables live, and the example's display of what loaded.
using System.Collections.Generic;
using UnityEngine;

namespace EasyExcel
{
    public interface IEEDataLoader
    {
        EERowDataCollection Load(string assetFullPathName);
    }

    /// <summary>One table: its rows as the host fills them.</summary>
    public class EERowDataCollection : ScriptableObject
    {
        public List<object> rows = new List<object>();
    }

    public class EESettings
    {
        public static EESettings Current { get; } = new EESettings();
        public string GeneratedAssetPath { get; set; } = "Assets/EasyExcel/Example/Resources/EasyExcelGenerated/";
    }

    public class EEDataManager
    {
        // The one table this stand-in knows; the Resources loader finds it at "EasyExcelGenerated/EasyExcelGenerated".
        internal const string TableName = "EasyExcelGenerated";
        readonly IEEDataLoader loader;
        internal readonly Dictionary<string, EERowDataCollection> tables = new Dictionary<string, EERowDataCollection>();
        internal bool shown;

        public EEDataManager(IEEDataLoader loader) { this.loader = loader; }

        public void Load()
        {
            tables.Clear();
            var table = loader.Load(TableName);
            if (table != null) tables[TableName] = table;
        }
    }

    public static class ExampleLoadData
    {
        /// <summary>Logs once per manager what its Load brought.</summary>
        public static void gui(EEDataManager manager)
        {
            if (manager == null || manager.shown) return;
            manager.shown = true;
            if (manager.tables.Count == 0) { Debug.Log("[EasyExcel] No data loaded..."); return; }
            Debug.Log(string.Format("[EasyExcel] {0} tables loaded.", manager.tables.Count));
            foreach (var t in manager.tables) Debug.Log(string.Format("[EasyExcel] {0}: {1} rows", t.Key, t.Value.rows.Count));
        }
    }
}
