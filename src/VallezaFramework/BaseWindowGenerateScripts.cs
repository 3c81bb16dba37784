using UnityEngine;

namespace VallezaFramework;

public class BaseWindowGenerateScripts : MonoBehaviour
{
}
