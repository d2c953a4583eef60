/*
 * Holds one shared static setting, ScannerType, which defaults to "Front".
 */
using UnityEngine;

namespace Assets.Scripts
{
    public static class ApplicationStatic
    {
        public static string ScannerType = "Front";
    }
}
