/*
 * Caches every object tagged Language by name, as GetContainers does for containers, so these
 * objects can be fetched one at a time or in batches. SetLanguageHashTable must run before either
 * getter. Each rebuild clears the table, duplicate names keep the last object found, and unknown
 * names come back as null.
 */
using System.Collections;
using UnityEngine;

public  class GetTransladables {

    //names
    static string[] _allTransladables;
    static Hashtable _transladableHash = new Hashtable();

    public static void SetLanguageHashTable()
    {
        GameObject[] transladables = GameObject.FindGameObjectsWithTag("Language");
        _allTransladables = new string[transladables.Length];
        _transladableHash.Clear();

        int count = 0;
        foreach (GameObject transladable in transladables)
        {
            _transladableHash[transladable.name] = transladable;
            _allTransladables[count] = transladable.name;
            count++;
        }
    }

    //Get a single Language
    public static GameObject GetSingleTransladable(string name)
    {
        return (GameObject)_transladableHash[name];
    }

    //Get an array of languages
    public static GameObject[] GetMultipleTransladables(string[] names)
    {
        GameObject[] transladables = new GameObject[names.Length];

        for (int i = 0; i < names.Length; i++)
        {
            transladables[i] = (GameObject)_transladableHash[names[i]];
        }

        return transladables;
    }
}
