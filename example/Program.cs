using UnityEngine;
System.Console.WriteLine("placeholder");
