// Stand-in for DevExpress.Mvvm.Native's ForEach extension (DevExpress is served by no registry):
// 024 runs an action over a grid view's columns with it.
using System;
using System.Collections.Generic;

namespace DevExpress.Mvvm.Native
{
    public static class LinqExtensions
    {
        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            foreach (var item in source)
            {
                action(item);
            }
        }
    }
}
