/*
 * Maps each manifest XML element name to one shared handler instance and hands it out typed by the
 * capability the caller asks for. Composite elements get dedicated operator classes. The remaining
 * names are served by the generic EmptyElement handler, parameterised with their element type. The
 * table is built once, when the class is first used, and is only read afterwards, so every caller
 * asking for a given name receives the same handler object.
 */
using System;
using System.Collections.Generic;

namespace Unity.Android.GradleProject.Manifest
{
    internal static class OperatorFactory
    {
        /// <summary>
        /// Keys are exact, case-sensitive element names because the dictionary uses the default
        /// string comparer. Since each handler instance is shared, handlers should keep no
        /// per-document state; the shown operators have only static readonly fields.
        /// </summary>
        private static readonly Dictionary<String, IOperator> m_Operators = new Dictionary<string, IOperator>()
        {
            {"action", new EmptyElement<Action>()},
            {"activity", new ActivityOperator()},
            {"activity-alias", new ActivityAliasOperator()},
            {"application", new ApplicationOperator()},
            {"category", new EmptyElement<Category>()},
            {"compatible-screens", new CompatibleScreensOperator()},
            {"data", new EmptyElement<Data>()},
            {"grant-uri-permission", new EmptyElement<GrantUriPermission>()},
            {"instrumentation", new EmptyElement<Instrumentation>()},
            {"intent", new IntentOperator()},
            {"intent-filter", new IntentFilterOperator()},
            {"layout", new EmptyElement<Layout>()},
            {"manifest", new ManifestOperator() },
            {"meta-data", new EmptyElement<MetaData>() },
            {"package", new EmptyElement<Package>() },
            {"path-permission", new EmptyElement<PathPermission>() },
            {"permission", new EmptyElement<Permission>() },
            {"permission-group", new EmptyElement<PermissionGroup>() },
            {"permission-tree", new EmptyElement<PermissionTree>() },
            {"profileable", new EmptyElement<Profileable>() },
            {"provider", new ProviderOperator() },
            {"queries", new QueriesOperator() },
            {"receiver", new ReceiverOperator() },
            {"screen", new EmptyElement<Screen>() },
            {"service", new ServiceOperator() },
            {"supports-gl-texture", new EmptyElement<SupportsGlTexture>() },
            {"supports-screens", new EmptyElement<SupportsScreens>() },
            {"uses-configuration", new EmptyElement<UsesConfiguration>() },
            {"uses-feature", new EmptyElement<UsesFeature>() },
            {"uses-library", new EmptyElement<UsesLibrary>() },
            {"uses-native-library", new EmptyElement<UsesNativeLibrary>() },
            {"uses-permission", new EmptyElement<UsesPermission>() },
            {"uses-permission-sdk-23", new EmptyElement<UsesPermissionSdk23>() },
            {"uses-sdk", new EmptyElement<UsesSdk>() }
        };
        
        /// <summary>
        /// An unknown name and a handler that lacks the requested interface fail in the same way.
        /// For example, GetOperator&lt;IParseable&gt;("activity") returns the ActivityOperator,
        /// while "Activity" throws ArgumentException because the lookup is case-sensitive. A null
        /// name throws from TryGetValue before the type check is reached.
        /// </summary>
        public static T GetOperator<T>(String dataType) where T: class, IOperator
        {
            IOperator op;
            if (!m_Operators.TryGetValue(dataType, out op) || !(op is T))
                throw new ArgumentException($"Unable to find {typeof(T)} type operator for XML element {dataType}");
            return op as T;
        }
    }
}
