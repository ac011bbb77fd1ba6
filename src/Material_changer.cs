/*
 * Replaces the renderer's material with one of four assigned materials when UseMat1 through
 * UseMat4 is called, so the most recent call decides the look.
 */
using System;using System.Collections;using System.Collections.Generic;using UnityEngine;[Serializable]
public class Material_changer : MonoBehaviour {
	public Material mat1;
	public Material mat2;
	public Material mat3;
	public Material mat4;
	public void Update (){}
	public void UseMat1 (){GetComponent<Renderer>().material =  mat1;}
	public void UseMat2 (){GetComponent<Renderer>().material =  mat2;}
	public void UseMat3 (){GetComponent<Renderer>().material =  mat3;}
	public void UseMat4 (){GetComponent<Renderer>().material =  mat4;}
}
