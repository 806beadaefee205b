/*
 * Checks by reflection that SPlayerClass implements all 28 _DSPlayer methods with matching names
 * and DispIds, and that SPlayer names SPlayerClass as its coclass.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using SPLAYERLib;
using Xunit;

public class DispIdTests
{
	[Fact]
	public void SPlayerClassCallsEachMethodByTheDispIdOfItsInterfaceMethod()
	{
		InterfaceMapping map = typeof(SPlayerClass).GetInterfaceMap(typeof(_DSPlayer));
		Assert.Equal(28, map.InterfaceMethods.Length);
		// GetInterfaceMap pairs the two arrays by index, so entry i of each is one slot.
		for (int i = 0; i < map.InterfaceMethods.Length; i++)
		{
			Assert.Equal(map.InterfaceMethods[i].Name, map.TargetMethods[i].Name);
			Assert.Equal(map.InterfaceMethods[i].GetCustomAttribute<DispIdAttribute>().Value, map.TargetMethods[i].GetCustomAttribute<DispIdAttribute>().Value);
		}
		Assert.Equal(typeof(_DSPlayer).GUID, typeof(SPlayer).GUID);
		Assert.Equal(typeof(SPlayerClass), typeof(SPlayer).GetCustomAttribute<CoClassAttribute>().CoClass);
	}
}
