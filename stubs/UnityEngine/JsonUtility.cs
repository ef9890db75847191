// Stand-in for UnityEngine.JsonUtility, handed on to Newtonsoft.Json under Unity's rules: public
// and [SerializeField] fields only, no properties, nested classes only when [Serializable];
// FromJsonOverwrite keeps what the text lacks and replaces the lists it names.
using System;
using System.Collections.Generic;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace UnityEngine
{
    public static class JsonUtility
    {
        static readonly JsonSerializerSettings settings = new JsonSerializerSettings
        {
            ContractResolver = new UnityFieldsResolver(),
            ObjectCreationHandling = ObjectCreationHandling.Replace
        };

        public static void FromJsonOverwrite(string json, object objectToOverwrite)
        {
            JsonConvert.PopulateObject(json, objectToOverwrite, settings);
        }

        class UnityFieldsResolver : DefaultContractResolver
        {
            protected override List<MemberInfo> GetSerializableMembers(Type objectType)
            {
                List<MemberInfo> members = new List<MemberInfo>();
                for (Type type = objectType; type != null && type != typeof(object); type = type.BaseType)
                {
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if ((field.IsPublic || field.IsDefined(typeof(SerializeField))) && !field.IsDefined(typeof(NonSerializedAttribute)) && !field.IsInitOnly && Serializable(field.FieldType))
                        {
                            members.Add(field);
                        }
                    }
                }
                return members;
            }

            protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
            {
                JsonProperty property = base.CreateProperty(member, memberSerialization);
                property.Readable = true;
                property.Writable = true;
                return property;
            }

            static bool Serializable(Type type)
            {
                if (type.IsArray)
                {
                    return Serializable(type.GetElementType());
                }
                if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
                {
                    return Serializable(type.GetGenericArguments()[0]);
                }
                // Unity's own structs, such as Vector2, Vector3, Color and Rect, carry no
                // [Serializable] here, so their fields are skipped, although Unity's JsonUtility
                // reads them.
                return type.IsPrimitive || type.IsEnum || type == typeof(string) || type.IsDefined(typeof(SerializableAttribute));
            }
        }
    }
}
