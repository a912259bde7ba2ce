namespace SyroRex.My.Resources
{
	/// <summary>
	/// The images of Resources.resx.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	internal static class Resources
	{
		private static global::System.Resources.ResourceManager resourceMan;

		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
				{
					resourceMan = new global::System.Resources.ResourceManager("SyroRex.Resources", typeof(Resources).Assembly);
				}
				return resourceMan;
			}
		}

		internal static global::System.Drawing.Bitmap Loading32
		{
			get
			{
				return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Loading32");
			}
		}
	}
}
