using System;

namespace VallezaFramework;

public class AddListenerEventAttribute : Attribute
{
}
