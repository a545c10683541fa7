using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using BranoMex.Contracts;
using BranoMex.Entities;
using FenlaVio.Localization;

namespace FenlaVio.Screens.ClientSettings
{
    /// <summary>
    /// A class to build the Property Editor data object with the policies
    /// </summary>
    public static class CustomTypeBuilder
    {
        /// <summary>
        /// Create a new instance of the Property Editor data object with a list of policies
        /// </summary>
        /// <param name="policy">A list of policies</param>
        /// <param name="policyLocaleManager">A locale resource manager with the localized names of the policies</param>
        /// <returns>A new instance with the list of policies populated</returns>
        public static object CreateNewObject(List<PolicyEntry> policy, PolicyLocaleManager policyLocaleManager)
        {
            // Each call emits a new type into a new dynamic assembly; run-only assemblies are
            // never unloaded, so every call adds to what the process holds.
            Type finisheType = CompileResultType(policy, policyLocaleManager);
            object obj = GetNewObject(finisheType);

            if (obj != null)
            {
                foreach (PolicyEntry entry in policy)
                {
                    // Properties are looked up by the unchanged RuleName, so this matches the name
                    // used when the type was built.
                    var prop = finisheType.GetProperty(entry.RuleName);
                    // A null here means GetProperty found no property with this name, and that
                    // entry keeps the field's default value.
                    if (prop != null)
                        prop.SetValue(obj, entry.Allowed, null);
                }
            }
            return obj;
        }
        /// <summary>
        /// Create the data object that will hold the data for the Property Editor
        /// </summary>
        /// <param name="policy">A list of policies</param>
        /// <param name="policyLocaleManager">A locale resource manager with the localized names of the policies</param>
        /// <returns>The data type the Property Editor requires</returns>
        public static Type CompileResultType(List<PolicyEntry> policy, PolicyLocaleManager policyLocaleManager)
        {
            TypeBuilder tb = GetTypeBuilder();
            // The Property Editor and GetNewObject both need a public parameterless constructor,
            // so one is emitted explicitly.
            tb.DefineDefaultConstructor(MethodAttributes.Public | MethodAttributes.SpecialName | MethodAttributes.RTSpecialName);

            foreach (PolicyEntry entry in policy)
            {
                // Both lookups use the dictionary indexer, so a rule name missing from the locale
                // manager throws KeyNotFoundException and no type is built.
                var displayName = policyLocaleManager.GetDisplayName(entry.RuleName);
                var description = policyLocaleManager.GetDescription(entry.RuleName);

                // The property type is the runtime type of Allowed, so a null Allowed throws here.
                // Each RuleName must be a distinct, valid member name; defining the same name
                // twice makes CreateType fail. The upper-cased RuleTypeName becomes the category,
                // so rules of one type are grouped together.
                CreateProperty(tb, entry.RuleName, entry.Allowed.GetType(), entry.RuleTypeName.ToUpper(), displayName, description);
            }

            // After CreateType the builder is sealed; no property can be added to this type later.
            Type objectType = tb.CreateType();
            return objectType;
        }

        /// <summary>
        /// Create a new assembly to store the object type in
        /// </summary>
        /// <returns>A type build object</returns>
        private static TypeBuilder GetTypeBuilder()
        {
            // Every call reuses this assembly and type name, so several generated types share one
            // name across different dynamic assemblies.
            var typeSignature = "MyDynamicType";
            var an = new AssemblyName(typeSignature);
            AssemblyBuilder assemblyBuilder = AppDomain.CurrentDomain.DefineDynamicAssembly(an, AssemblyBuilderAccess.Run);
            ModuleBuilder moduleBuilder = assemblyBuilder.DefineDynamicModule("MainModule");
            TypeBuilder tb = moduleBuilder.DefineType(typeSignature,
                    TypeAttributes.Public |
                    TypeAttributes.Class |
                    TypeAttributes.AutoClass |
                    TypeAttributes.AnsiClass |
                    TypeAttributes.BeforeFieldInit |
                    TypeAttributes.AutoLayout,
                    null);

            return tb;
        }

        /// <summary>
        /// Create a property inside the object type
        /// </summary>
        /// <param name="tb">Type build object we want to put the property in</param>
        /// <param name="propertyName">The object property name</param>
        /// <param name="propertyType">The object property type</param>
        /// <param name="category">The category of the property, default is empty</param>
        /// <param name="displaylName">The property display name, default is empty</param>
        /// <param name="description">The property description, default is empty</param>
        private static void CreateProperty(TypeBuilder tb, string propertyName, Type propertyType, string category = "", string displaylName = "", string description = "")
        {
            // The backing field takes the property name with a leading underscore, so a rule named
            // "X" is stored in "_X".
            FieldBuilder fieldBuilder = tb.DefineField("_" + propertyName, propertyType, FieldAttributes.Private);

            PropertyBuilder propertyBuilder = tb.DefineProperty(propertyName, PropertyAttributes.HasDefault, propertyType, null);

            MethodBuilder getPropMthdBldr = tb.DefineMethod("get_" + propertyName, MethodAttributes.Public | MethodAttributes.SpecialName | MethodAttributes.HideBySig, propertyType, Type.EmptyTypes);
            ILGenerator getIl = getPropMthdBldr.GetILGenerator();
            getIl.Emit(OpCodes.Ldarg_0);
            getIl.Emit(OpCodes.Ldfld, fieldBuilder);
            getIl.Emit(OpCodes.Ret);

            MethodBuilder setPropMthdBldr = tb.DefineMethod("set_" + propertyName, MethodAttributes.Public | MethodAttributes.SpecialName | MethodAttributes.HideBySig, null, new[] { propertyType });

            ILGenerator setIl = setPropMthdBldr.GetILGenerator();
            Label setterEnd = setIl.DefineLabel();
            Label modified = setIl.DefineLabel();

            // The setter has no change check or notification; both labels only mark positions and
            // nothing branches to them, so every call just stores the value.
            setIl.MarkLabel(modified);
            setIl.Emit(OpCodes.Ldarg_0);
            setIl.Emit(OpCodes.Ldarg_1);
            setIl.Emit(OpCodes.Stfld, fieldBuilder);
            setIl.Emit(OpCodes.Nop);

            setIl.MarkLabel(setterEnd);
            setIl.Emit(OpCodes.Ret);

            propertyBuilder.SetGetMethod(getPropMthdBldr);
            propertyBuilder.SetSetMethod(setPropMthdBldr);


            // An empty or null string adds no attribute, and the grid then falls back to its own
            // defaults, such as the property name as the label.
            if (!string.IsNullOrEmpty(category))
            {
                Type attributeType = typeof(CategoryAttribute);
                Type[] attributeTypeArray = new Type[] { typeof(string) };
                ConstructorInfo attrInfo = attributeType.GetConstructor(attributeTypeArray);
                CustomAttributeBuilder attributeBuilder = new CustomAttributeBuilder(attrInfo, new object[] { category });
                propertyBuilder.SetCustomAttribute(attributeBuilder);
            }

            if (!string.IsNullOrEmpty(displaylName))
            {
                Type attributeType = typeof(DisplayNameAttribute);
                Type[] attributeTypeArray = new Type[] { typeof(string) };
                ConstructorInfo attrInfo = attributeType.GetConstructor(attributeTypeArray);
                CustomAttributeBuilder attributeBuilder = new CustomAttributeBuilder(attrInfo, new object[] { displaylName });
                propertyBuilder.SetCustomAttribute(attributeBuilder);
            }

            if (!string.IsNullOrEmpty(description))
            {
                Type attributeType = typeof(DescriptionAttribute);
                Type[] attributeTypeArray = new Type[] { typeof(string) };
                ConstructorInfo attrInfo = attributeType.GetConstructor(attributeTypeArray);
                CustomAttributeBuilder attributeBuilder = new CustomAttributeBuilder(attrInfo, new object[] { description });
                propertyBuilder.SetCustomAttribute(attributeBuilder);
            }

            // Browsable(true) is added only when there is a description, following the same
            // condition as the block above.
            if (!string.IsNullOrEmpty(description))
            {
                Type attributeType = typeof(BrowsableAttribute);
                Type[] attributeTypeArray = new Type[] { typeof(bool) };
                ConstructorInfo attrInfo = attributeType.GetConstructor(attributeTypeArray);
                CustomAttributeBuilder attributeBuilder = new CustomAttributeBuilder(attrInfo, new object[] { true });
                propertyBuilder.SetCustomAttribute(attributeBuilder);
            }
        }

        /// <summary>
        /// Gets an instance of the built object using its parameterless constructor.
        /// </summary>
        /// <param name="t">The type of the object to create an instance from</param>
        /// <returns>An instance of the object or null on failure</returns>
        public static object GetNewObject(Type t)
        {
            try
            {
                // A null t throws here and is turned into null by the catch, just like a failing
                // constructor.
                ConstructorInfo emptyConstructor = t.GetConstructor(new Type[] { });
                if (emptyConstructor != null)
                    return emptyConstructor.Invoke(new object[] { });

                return null;
            }
            catch (Exception)
            {
                // Every failure becomes null, so the caller cannot tell a missing constructor from
                // an exception thrown during construction.
                return null;
            }
        }
    }

    /// <summary>
    /// A class to help us to look the localization names and description 
    /// </summary>
    public class PolicyLocaleManager
    {
        /// <summary>
        /// Locale manager when the policies object are base on the server's policies 
        /// </summary>
        private static PolicyLocaleManager _policyLocaleManager;

        /// <summary>
        /// A dictionary with the policy's Rule Name and the display name
        /// </summary>
        private readonly Dictionary<string, string> _displayNames = new Dictionary<string, string>();
        /// <summary>
        /// A dictionary with the policy's Rule Name and the description
        /// </summary>
        private readonly Dictionary<string, string> _descriptions = new Dictionary<string, string>();

        private PolicyLocaleManager() { }

        /// <summary>
        /// Get the display name of a policy
        /// </summary>
        /// <param name="ruleName">The policy's Rule Name</param>
        /// <returns>The display name</returns>
        public string GetDisplayName(string ruleName)
        {
            // Throws KeyNotFoundException for a rule name that was not among the policies used to
            // initialize the manager.
            return _displayNames[ruleName];
        }
        /// <summary>
        /// Get the description of a policy
        /// </summary>
        /// <param name="ruleName">The policy's Rule Name</param>
        /// <returns>The policy's description</returns>
        public string GetDescription(string ruleName)
        {
            return _descriptions[ruleName];
        }

        /// <summary>
        /// Gets the policy locale manager
        /// </summary>
        /// <param name="tools">Aplication tools</param>
        /// <param name="policies">The list of available policies</param>
        /// <returns>The Property Editor policy locale manager</returns>
        public static PolicyLocaleManager GetManager(IApplicationTools tools, List<PolicyEntry> policies)
        {
            // This check has no lock, so two threads starting at the same time can each build
            // their own manager.
            return _policyLocaleManager ?? InitializeManager(tools, policies);

        }
        /// <summary>
        /// Initializes the policy locale manager
        /// </summary>
        /// <param name="tools">Aplication tools</param>
        /// <param name="policies">The list of available policies</param>
        /// <returns>The property editor policy locale manager</returns>
        private static PolicyLocaleManager InitializeManager(IApplicationTools tools, List<PolicyEntry> policies)
        {
            // The instance is cached before it is filled, so if the loop below throws, later calls
            // get a manager with only some entries.
            _policyLocaleManager = new PolicyLocaleManager();
    
            //Get the locale names 
            FieldInfo[] localeNames = typeof(UserGroupsScreen).GetFields();
            foreach (PolicyEntry policyEntry in policies)
            {
                // Spaces are removed so that "Block Usb" matches a field named BlockUsb; the
                // comparison ignores case.
                string trimmedRuleName = policyEntry.RuleName.Trim().Replace(" ", "");

                //Get the policy name
                FieldInfo fieldInfo = localeNames.FirstOrDefault(entry => entry.Name.Equals(trimmedRuleName, StringComparison.InvariantCultureIgnoreCase));
                // If no matching field exists, fieldInfo is null and this throws
                // NullReferenceException. The field must be static, or GetValue(null) fails.
                var localeString = (BranoMex.Localization.LocalString)fieldInfo.GetValue(null);
                var displayName = tools.GetString(localeString);
                // The dictionary is keyed by the untrimmed RuleName, the same key CreateType looks
                // up. Duplicate rule names make Add throw.
                _policyLocaleManager._displayNames.Add(policyEntry.RuleName, displayName);

                //Get the policy's description
                var descriptionRuleName = $"{trimmedRuleName}{"Description"}";
                FieldInfo descriptionFieldInfo = localeNames.FirstOrDefault(entry => entry.Name.Equals(descriptionRuleName, StringComparison.InvariantCultureIgnoreCase));
                var descriptionLocaleString = (BranoMex.Localization.LocalString)descriptionFieldInfo.GetValue(null);
                var description = tools.GetString(descriptionLocaleString);
                _policyLocaleManager._descriptions.Add(policyEntry.RuleName, description);
            }

            return _policyLocaleManager;
        }

    }
}
