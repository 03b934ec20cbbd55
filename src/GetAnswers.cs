/*
 * Builds a name-to-object table of every object tagged Answer, so answers can be fetched by name
 * without searching the scene. SetAnswersHashTable must run before GetAllAnswers.
 */
using System.Collections;
using UnityEngine;

public  class GetAnswers  {

    //names of the answers
    static string[] _allAnswers;
    static Hashtable _answersHash = new Hashtable();

    public static void SetAnswersHashTable()
    {
        GameObject[] answers = GameObject.FindGameObjectsWithTag("Answer");
        _allAnswers = new string[answers.Length];

        int count = 0;
        foreach (GameObject answer in answers)
        {
            // The table is not cleared first, so entries from an earlier call stay. A duplicate
            // name keeps the last object found.
            _answersHash[answer.name] = answer;
            _allAnswers[count] = answer.name;
            count++;
        }
    }

    //Get an array of answers
    public static GameObject[] GetAllAnswers(string[] names)
    {
        GameObject[] answers = new GameObject[names.Length];

        for (int i = 0; i < names.Length; i++)
        {
            // A name missing from the table gives a null entry, not an exception.
            answers[i] = (GameObject)_answersHash[names[i]];
        }

        return answers;
    }

}
