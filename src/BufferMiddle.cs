using Person;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class BufferMiddle : Singleton<BufferMiddle>
{
    public List<GameObject> bufferPool = new List<GameObject>();
    /// <summary>
    /// Lists prefab files on disk, then loads each one by name through Resources. The ".meta"
    /// companions and files that are not prefabs are skipped.
    /// </summary>
    public void CreatAllBuffer()
    {

        string path = "Assets/perfab/buffer_e/";
        string path_ = "perfab/buffer_e/";
        if (Directory.Exists(path))
        {
            DirectoryInfo folder = new DirectoryInfo(path);
            FileInfo[] files = folder.GetFiles("*", SearchOption.AllDirectories);
            Debug.Log(files.Length);
            for (int i = 0; i < files.Length; i++)
            {

                if (!files[i].Name.EndsWith(".meta") && files[i].Name.Contains(".prefab"))
                {
                    string prefabName = files[i].Name.Remove(files[i].Name.LastIndexOf(".prefab"));
                    Debug.Log(prefabName);

                    // Resources.Load returns null when nothing is found at that path; that file is
                    // left out of the pool.
                    var prefab = Resources.Load(path_ + prefabName, typeof(GameObject)) as GameObject;
                    if (prefab != null)
                    {
                        bufferPool.Add(prefab);
                    }
                }
            }
        }


    }
    // Start is called before the first frame update
    void Start()
    {
        CreatAllBuffer();
        LevelCode.ID_Null = 10;
        Debug.Log(LevelCode.ID_Null);
    }


    /// <summary>
    /// Attaches a pooled copy of the first pool entry whose GetName matches bufferName. If nothing
    /// matches, nothing happens.
    /// </summary>
    public void  Buffer_type1(GameObject obj,float t,string bufferName)
    {
        for (int i = 0; i < bufferPool.Count; i++)
        {
            if(bufferPool[i].GetComponent<IBuffer>().GetName()== bufferName)
            {
                var b = GameObjectPoolManager.Instance.GetObj(bufferPool[i]);
                // Position is set before parenting, so the copy sits at the target's world
                // position and then follows the target.
                b.transform.position = obj.transform.position;
                b.transform.SetParent(obj.transform);
                return;
            }
        }
    }


}
