// Stand-in for the iOS host's Foundation: only what the apps call.
using System;

namespace MonoTouch.Foundation
{
	[AttributeUsage (AttributeTargets.Class)]
	public class RegisterAttribute : Attribute
	{
		public RegisterAttribute (string name)
		{
			Name = name;
		}

		public string Name { get; }
	}

	public class NSDictionary
	{
	}

	public class NSBundle
	{
	}
}
