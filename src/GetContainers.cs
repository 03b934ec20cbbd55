/*
 * Caches every object tagged Container by name, so callers such as DragUi can fetch them without
 * searching the scene. SetContainerHashTable must run before any getter, and again whenever the
 * containers change.
 */
using System.Collections;
using UnityEngine;

public class GetContainers {

    //names of the container
    static string[] _allContainers;
    static Hashtable _containerHash = new Hashtable();

    public static void SetContainerHashTable()
    {
        GameObject[] containers = GameObject.FindGameObjectsWithTag("Container");
        _allContainers = new string[containers.Length];
        // Clearing drops entries from a previous build. Duplicate names keep the last object
        // found.
        _containerHash.Clear();

        int count = 0;
        foreach (GameObject container in containers)
        {
            _containerHash[container.name] = container;
            _allContainers[count] = container.name;
            count++;
        }
    }

    //Get a single container
    public static GameObject GetSingleContainer(string name)
    {
        // Unknown names return null.
        return (GameObject)_containerHash[name];
    }

    //Get an array of containers
    public static GameObject[] GetMultipleContainers(string[] names)
    {
        GameObject[] containers = new GameObject[names.Length];

        for(int i=0;i<names.Length;i++)
        {
            containers[i] = (GameObject)_containerHash[names[i]];
        }

        return containers;
    }

    //Get all containers
    public static string[] GetAllContainers()
    {
        // Returns the stored array itself, which is null before the first SetContainerHashTable
        // call.
        return _allContainers;
    }
}
