/*
 * Pairs a file path with its data object and creates an empty default data object when none is
 * supplied.
 */
using System;

namespace Unity.Android.GradleProject
{
    internal class AndroidProjectFile<T> where T:class, new()
    {
        internal String Path { get; set; }
        internal T Data { get; set; }
        
        internal AndroidProjectFile(String path, T data = null)
        {
            Path = path;
            // A null data argument is replaced by a fresh T, so Data is non-null right after
            // construction.
            Data = data ?? new T();
        }
    }
}
