using System;
using LuaInterface;
using Xunit;

namespace Jalledex.Tests
{
	[Collection("Engine")]
	public class LuaFuncTests
	{
		const string Chunk = @"
calls = {}
function Record(...)
  local t = {}
  for i = 1, select('#', ...) do t[i] = tostring((select(i, ...))) end
  calls[#calls + 1] = table.concat(t, ' ')
end
function Sum(a, b) return a + b end
function Hello(s) return 'hello ' .. s end
function Fail() error('bad call') end
";

		// The state of the program's start, with the chunk run in it.
		static LuaState NewLua()
		{
			Game.Start();
			Game.Run(Chunk);
			return Game.Lua.GetLua();
		}

		[Fact]
		public void CallsLuaFunctionsFromCSharp()
		{
			LuaState lua = NewLua();

			KLuaFunc.Call(lua.GetFunction("Record"));
			KLuaFunc.Call(lua.GetFunction("Record"), 1, "a", true, null);
			LuaTable calls = (LuaTable)lua["calls"];
			Assert.Equal("", calls[1]);
			Assert.Equal("1 a true nil", calls[2]);

			// A Lua number comes back as double.
			Assert.Equal(5.0, KLuaFunc.CallReturn(lua.GetFunction("Sum"), 2, 3));
			KLuaFunc sum = new KLuaFunc(lua.GetFunction("Sum"));
			Assert.Equal(5.0, sum.CallReturn<double>(2, 3));
			// CallReturn<T> takes the result only when its runtime type is exactly T, so int gives 0.
			Assert.Equal(0, sum.CallReturn<int>(2, 3));
			Assert.Equal("hello you", new KLuaFunc(lua.GetFunction("Hello")).CallReturn<string>("you"));
			sum.Dispose();
			sum.Dispose();

			// A Lua error reaches C# as an exception carrying its message.
			Exception e = Assert.ThrowsAny<Exception>(() => KLuaFunc.Call(lua.GetFunction("Fail")));
			Assert.Contains("bad call", e.Message);
		}

		[Fact]
		public void NullFunctionIsANoOp()
		{
			LuaState lua = NewLua();
			LuaFunction missing = lua.GetFunction("NoSuchFunction");
			Assert.Null(missing);

			KLuaFunc.Call(missing);
			KLuaFunc.Call(missing, 1, 2);
			Assert.Null(KLuaFunc.CallReturn(missing, 1));
			Assert.Null(new KLuaFunc(missing).CallReturn<string>());
			Assert.Equal(0.0, new KLuaFunc(missing).CallReturn<double>());
		}
	}
}
