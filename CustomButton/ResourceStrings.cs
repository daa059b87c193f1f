using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0"), DebuggerNonUserCode]
internal sealed class ResourceStrings
{
	private static ResourceManager resourceMan;

	private static CultureInfo resourceCulture;

	internal ResourceStrings()
	{
	}

	internal static ResourceManager GetResourceManager()
	{
		if (ReferenceEquals(resourceMan, null))
		{
			ResourceManager resourceManager = new ResourceManager(ConfigStrings.cd(-1264701947), typeof(ResourceStrings).Assembly);
			resourceMan = resourceManager;
		}
		return resourceMan;
	}

	internal static CultureInfo GetCulture()
	{
		return resourceCulture;
	}

	internal static void SetCulture(CultureInfo value)
	{
		resourceCulture = value;
	}
}
