/*
 * Doubles each backslash so that a path fits a WQL string literal; C:\Temp becomes C:\\Temp.
 */
using System;

// ReSharper disable once CheckNamespace
namespace BranoMex.WMI
{
    public static class WqlHelper
    {
        public static String GetWqlQueryPath(String path)
        {
            return path.Replace(@"\", @"\\");
        }
    }
}
