/*
 * Reads every static Bitmap property of the resource class by reflection, checks that each is size
 * by size, and counts them: 19 icons for Nuvola_16 and 10 for Nuvola_22. Properties of other types
 * are skipped.
 */
using System;
using System.Drawing;
using System.Reflection;
using EasyHash.Nuvola;
using Xunit;

namespace EasyHash.Tests
{
	public class NuvolaTests
	{
		[Theory]
		[InlineData(typeof(Nuvola_16), 16, 19)]
		[InlineData(typeof(Nuvola_22), 22, 10)]
		public void EveryIconLoadsByNameAtItsSize(Type resources, int size, int count)
		{
			int loaded = 0;
			foreach (PropertyInfo icon in resources.GetProperties(BindingFlags.Static | BindingFlags.NonPublic))
			{
				if (icon.PropertyType != typeof(Bitmap))
					continue;
				Bitmap bmp = (Bitmap)icon.GetValue(null);
				Assert.Equal(new Size(size, size), bmp.Size);
				loaded++;
			}
			Assert.Equal(count, loaded);
		}
	}
}
