// Stand-in for the CloneExtensions package, which NuGet does not serve here: GetClone<T>() only.
using System.Reflection;

namespace CloneExtensions;

public static class CloneFactory
{
    private static readonly MethodInfo _memberwiseClone =
        typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic)!;

    /// <summary>
    /// Deep copy of <paramref name="source"/>: every reference it holds is copied too, and an
    /// object reached twice is copied once. Null gives null.
    /// </summary>
    public static T GetClone<T>(this T source) =>
        (T)Clone(source, new Dictionary<object, object>(ReferenceEqualityComparer.Instance))!;

    private static object? Clone(object? source, Dictionary<object, object> copies)
    {
        if (source is null || source is string || source is Delegate || source.GetType().IsValueType)
            return source;
        if (copies.TryGetValue(source, out var done))
            return done;

        var copy = _memberwiseClone.Invoke(source, null)!;
        copies[source] = copy;

        if (copy is Array array)
        {
            for (var i = 0; i < array.Length; i++)
                array.SetValue(Clone(array.GetValue(i), copies), i);
            return copy;
        }

        for (var type = copy.GetType(); type is not null; type = type.BaseType)
        {
            foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                if (!field.FieldType.IsValueType)
                    field.SetValue(copy, Clone(field.GetValue(copy), copies));
            }
        }
        return copy;
    }
}
