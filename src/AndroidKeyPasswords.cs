/*
 * Stores two password strings as fields of a Unity ScriptableObject asset, with no logic.
 */
using UnityEngine;

public class AndroidKeyPasswords : ScriptableObject
{
    public string KeyAliasPass;
    public string KeystorePass;
}
