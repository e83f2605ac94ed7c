/*
 * Builds an EEDataManager at start with a loader that reads row-data assets from Unity Resources,
 * loads it once, then passes it to ExampleLoadData.gui on each GUI pass; a second, unused loader
 * reads the same assets from an AssetBundle instead.
 */
using System;
using UnityEngine;
using EasyExcel;

public class ExampleCustomDataLoader : MonoBehaviour
{
    private EEDataManager m_Manager;

    void Start()
    {
        m_Manager = new EEDataManager(new ExampleDataLoaderResources());
        m_Manager.Load();
    }

    void OnGUI()
    {
        ExampleLoadData.gui(m_Manager);
    }

    /// <summary>
    /// Example for IEEDataLoader interface: Load from Unity Resources.
    /// </summary>
    class ExampleDataLoaderResources : IEEDataLoader
    {
        public EERowDataCollection Load(string assetFullPathName)
        {
            // Resources.Load wants a path relative to the Resources folder, so everything through
            // "Resources/" is cut off, e.g. "Assets/Resources/Data/" plus "Foo" gives "Data/Foo".
            return Resources.Load(string.Concat(EESettings.Current.GeneratedAssetPath.Substring(EESettings.Current.GeneratedAssetPath.IndexOf("Resources/", StringComparison.Ordinal) + "Resources/".Length), assetFullPathName)) as EERowDataCollection;
        }
    }

    /// <summary>
    /// Example for IEEDataLoader interface: Load from AssetBundle.
    /// </summary>
    class ExampleDataLoaderAssetBundle : IEEDataLoader
    {
        public EERowDataCollection Load(string assetFullPathName)
        {
            var assetBundleFullPath = Application.persistentDataPath + "/" + "***Your AssetBundle File Name***";

            // Assets inside a bundle are looked up by their full project path, including the
            // extension.
            var assetPath = "Assets/ExampleFolder/" + assetFullPathName + ".asset";
            return UnityEngine.AssetBundle.LoadFromFile(assetBundleFullPath).LoadAsset(assetPath) as EERowDataCollection;
        }
    }
}
