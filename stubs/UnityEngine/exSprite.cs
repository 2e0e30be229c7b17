// A stand-in for the ex2D plug-in's sprite, which NuGet does not serve.
using UnityEngine;

public class exSprite : Behaviour
{
}
