/*
 * Loads level text from an XML resource into a static LanguagesContainer and returns its levels.
 * The classes map the XML: a LanguagesContainer root with one Language element, whose Levels list
 * holds Level entries. Each Level has a levelNumber attribute and Question, Answers, Correct and
 * Solution elements. LoadLanguages must run before GetLevels.
 */
using System.Xml.Serialization;
using System.IO;
using System.Xml;
using UnityEngine;

[XmlRoot("LanguagesContainer")]
public class LanguagesContainer
{
    [XmlElement("Language")]
    public Language Languages;
}

public class Language
{
    [XmlArray("Levels"), XmlArrayItem("Level")]
    public Level[] Levels;
}

public class Level
{
    /// <summary>
    /// Kept as a string, like correctAnswer, so any numeric use needs parsing.
    /// </summary>
    [XmlAttribute("levelNumber")]
    public string levelNumber;

    [XmlElement("Question")]
    public string question;

    [XmlArray("Answers"),XmlArrayItem("Answer")]
    public string[] Answers;

    [XmlElement("Correct")]
    public string correctAnswer;

    [XmlElement("Solution")]
    public string solution;
}

public class XmlController  {

    const string xmlLocation = "Languages";
    static LanguagesContainer bakedLanguages = null;

    public static int m_globalLanguage;

    //Create an object from a xml
    public static LanguagesContainer ReadXml(string path)
    {
        // The path is relative to a Resources folder and has no extension. A missing asset leaves
        // xmlAsset null, and ToString then throws.
        TextAsset xmlAsset = (TextAsset)Resources.Load(path);
        XmlSerializer serializer = new XmlSerializer(typeof(LanguagesContainer));

        // Setting XmlResolver to null stops the reader from fetching external DTDs or entities
        // while it parses.
        using (StringReader reader = new StringReader(xmlAsset.ToString()))
        using (XmlReader xmlReader = XmlReader.Create(reader, new XmlReaderSettings { XmlResolver = null }))
        {
            return serializer.Deserialize(xmlReader) as LanguagesContainer;
        }        
    }

    //Ejecute this method when game starts
    public static void LoadLanguages()
    {
        bakedLanguages = ReadXml(xmlLocation);
    }

    public static Level[] GetLevels()
    {
        // Throws NullReferenceException if LoadLanguages has not run.
        return bakedLanguages.Languages.Levels;
    }
}
