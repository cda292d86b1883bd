using System;
using System.Collections.Generic;

/// <summary>
/// What SaveSystem writes to disk with BinaryFormatter: every saved value by key, as text.
/// </summary>
[Serializable]
public class SaveFile
{
    public Dictionary<string, string> customVars = new Dictionary<string, string>();
}
