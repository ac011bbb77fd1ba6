/*
 * A MonoBehaviour with no fields and an empty Main method.
 */
using Boo.Lang;
using System;
using System.Xml.Serialization;
using UnityEngine;
[Serializable]
public class Monster_xml_script : MonoBehaviour
{
	public virtual void Main()
	{
	}
}
