/*
 * Declares an empty class with no state and only a parameterless constructor.
 */
using System.Xml.Serialization;
using UnityEngine;

public class MyParse {

    public MyParse()
    {

    }
}
