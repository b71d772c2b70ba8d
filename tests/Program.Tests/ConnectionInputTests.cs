/*
 * Round-trips connection input points, input point infos and match types through their native
 * forms. To-native list conversion fills a native array whose items are each proxy's own native
 * object. From-native conversion builds proxies over copies, so the way back is checked by fields
 * rather than pointers. Null elements and inputs follow the PassNull or Default option. Weak links
 * show that the first Dispose runs the native destructor; a second Dispose must not throw, and
 * later access throws InvalidObjectExceptionProxy. Each test frees only the arrays of pointers,
 * since the items stay with the proxies.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.DB.Structure;
using Autodesk.Revit.Proxy.Exceptions;
using Xunit;

namespace Program.Tests
{
	public unsafe class ConnectionInputTests
	{
		static readonly ManagedProxyToNativeParameter Required = new ManagedProxyToNativeParameter(ManagedProxyToNativeOption.Default, "points");
		static readonly ManagedProxyToNativeParameter PassNull = new ManagedProxyToNativeParameter(ManagedProxyToNativeOption.PassNull, "points");

		/// <summary>
		/// Disposes each proxy in a list and skips null entries, which the lists under test hold on
		/// purpose.
		/// </summary>
		static void Release<T>(IEnumerable<T> proxies) where T : IDisposable
		{
			foreach (T proxy in proxies)
				proxy?.Dispose();
		}

		// A weak link to a native object: it gives null once the object's destructor has run.
		static ProxyLink Watch(void* obj)
		{
			ProxyLink link;
			Module1.ProxyLink__ctor__ReferenceableClassPtr(&link, (ReferenceableClass*)obj);
			return link;
		}

		[Fact]
		public void InputPointList_GoesToNativeAndBack()
		{
			Guid id = Guid.NewGuid();
			IList<ConnectionInputPointProxy> points = new List<ConnectionInputPointProxy> { new ConnectionInputPointProxy(new XYZProxy(1.5, -2, 3), id), new ConnectionInputPointProxy() };
			NativeConnectionInputPointArray native = default;
			IList<ConnectionInputPointProxy> back = null;
			try
			{
				// Each array item must be the proxy's own native pointer, not a copy of it.
				Module1.ConvertConnectionInputPointListToNative(ref points, &native, Required);
				Assert.Equal(2, native.count);
				Assert.True(native.items[0] == points[0].getNativeObjectAsConnectionInputPoint());
				// Coming back, each proxy wraps a new native object, so only the fields are
				// compared: 1.5, -2, 3 and the id for the first point, and all zeros with
				// Guid.Empty for the default-built one.
				Module1.ConvertConnectionInputPointListFromNative(&native, ref back);
				Assert.Equal(2, back.Count);
				ConnectionInputPoint* first = back[0].getNativeObjectAsConnectionInputPoint();
				Assert.True(first != native.items[0]);
				Assert.Equal((1.5, -2.0, 3.0, id), (first->point.x, first->point.y, first->point.z, first->id));
				ConnectionInputPoint* second = back[1].getNativeObjectAsConnectionInputPoint();
				Assert.Equal((0.0, 0.0, 0.0, Guid.Empty), (second->point.x, second->point.y, second->point.z, second->id));
			}
			finally
			{
				// Both proxy lists own their native objects, and only the array of pointers
				// belongs to the test; back is still null if a conversion threw, hence the empty
				// fallback.
				Release(points);
				Release(back ?? new List<ConnectionInputPointProxy>());
				Module1.operator_delete(native.items);
			}
		}

		[Fact]
		public void InputPointInfoList_GoesToNativeAndBack()
		{
			IList<ConnectionInputPointInfoProxy> infos = new List<ConnectionInputPointInfoProxy> { new ConnectionInputPointInfoProxy("Pick the beam", 2, "Beam"), null, new ConnectionInputPointInfoProxy() };
			NativeConnectionInputPointInfoArray native = default;
			IList<ConnectionInputPointInfoProxy> back = null;
			try
			{
				// PassNull lets the null entry through as a null array item, and the way back puts
				// a null proxy in the same place.
				Module1.ConvertConnectionInputPointInfoListToNative(ref infos, &native, PassNull);
				Assert.True(native.items[1] == null);
				Module1.ConvertConnectionInputPointInfoListFromNative(&native, ref back);
				Assert.Null(back[1]);
				ConnectionInputPointInfo* first = back[0].getNativeObjectAsConnectionInputPointInfo();
				Assert.True(first != native.items[0]);
				// The texts come back as native character strings; the default-built info has null
				// texts and index 0.
				Assert.Equal(("Pick the beam", 2, "Beam"), (new string(first->ptSelectionText), first->inputMemberIndex, new string(first->restrictionType)));
				ConnectionInputPointInfo* empty = back[2].getNativeObjectAsConnectionInputPointInfo();
				Assert.True(empty->ptSelectionText == null && empty->restrictionType == null && empty->inputMemberIndex == 0);
			}
			finally
			{
				Release(infos);
				Release(back ?? new List<ConnectionInputPointInfoProxy>());
				Module1.operator_delete(native.items);
			}
		}

		[Fact]
		public void NullInputs_FollowTheNullRules()
		{
			Assert.Equal("object", Assert.Throws<ArgumentNullExceptionProxy>(() => new ConnectionInputPointProxy((ConnectionInputPoint*)null)).ParamName);
			Assert.Equal("object", Assert.Throws<ArgumentNullExceptionProxy>(() => new ConnectionInputPointInfoProxy((ConnectionInputPointInfo*)null)).ParamName);
			Assert.Equal("pt", Assert.Throws<ArgumentNullExceptionProxy>(() => new ConnectionInputPointProxy(null, Guid.NewGuid())).ParamName);

			// A non-null starting value, so the test can see that PassNull overwrote it with null.
			ConnectionInputPoint* written = (ConnectionInputPoint*)1;
			Module1.ConvertConnectionInputPointToNative(null, &written, PassNull);
			Assert.True(written == null);
			Assert.Equal("points", Assert.Throws<ArgumentNullExceptionProxy>(() => { ConnectionInputPoint* p; Module1.ConvertConnectionInputPointToNative(null, &p, Required); }).ParamName);

			IList<ConnectionInputPointProxy> withNull = new List<ConnectionInputPointProxy> { null };
			NativeConnectionInputPointArray native = default;
			try
			{
				// Under the default option a null list element throws and names the parameter; the
				// inner finally frees whatever array the conversion had allocated before throwing.
				Assert.Equal("points", Assert.Throws<ArgumentNullExceptionProxy>(() => { NativeConnectionInputPointArray a = default; try { Module1.ConvertConnectionInputPointListToNative(ref withNull, &a, Required); } finally { Module1.operator_delete(a.items); } }).ParamName);
				Module1.ConvertConnectionInputPointListToNative(ref withNull, &native, PassNull);
				// The null array item is read as a handle: it must report null and convert to a
				// null proxy, replacing the variable's old value, which the using statement still
				// disposes.
				NativeConnectionInputPointHandle* handle = (NativeConnectionInputPointHandle*)&native.items[0];
				Assert.True(Module1.IsNativeHandleNull(handle, null));
				using ConnectionInputPointProxy previous = new ConnectionInputPointProxy();
				ConnectionInputPointProxy single = previous;
				Module1.ConvertConnectionInputPointFromNative(handle, ref single);
				Assert.Null(single);
			}
			finally
			{
				Module1.operator_delete(native.items);
			}
		}

		[Fact]
		public void DisposedInputs_AreFreedOnceAndRejectAccess()
		{
			// Each proxy owns a new native object, and the weak links show when its destructor
			// runs.
			ConnectionInputPointProxy point = new ConnectionInputPointProxy(new XYZProxy(1, 2, 3));
			ConnectionInputPointInfoProxy info = new ConnectionInputPointInfoProxy("text", 1, "type");
			ProxyLink pointLink = Watch(point.getNativeObjectAsConnectionInputPoint());
			ProxyLink infoLink = Watch(info.getNativeObjectAsConnectionInputPointInfo());
			// Each proxy is disposed twice: the links are null after the first call, and the
			// second call must not throw.
			point.Dispose();
			point.Dispose();
			info.Dispose();
			info.Dispose();
			Assert.True(Module1.ProxyLink_getReferencedSharedPtr(&pointLink) == null);
			Assert.True(Module1.ProxyLink_getReferencedSharedPtr(&infoLink) == null);
			Module1.DestructProxyLink(&pointLink);
			Module1.DestructProxyLink(&infoLink);
			// A disposed proxy is rejected by the converter, by its own accessor and inside a list
			// conversion.
			Assert.Throws<InvalidObjectExceptionProxy>(() => { ConnectionInputPoint* p; Module1.ConvertConnectionInputPointToNative(point, &p, Required); });
			Assert.Throws<InvalidObjectExceptionProxy>(() => info.getNativeObjectAsConnectionInputPointInfo());
			IList<ConnectionInputPointInfoProxy> infos = new List<ConnectionInputPointInfoProxy> { info };
			Assert.Throws<InvalidObjectExceptionProxy>(() => { NativeConnectionInputPointInfoArray a = default; try { Module1.ConvertConnectionInputPointInfoListToNative(ref infos, &a, Required); } finally { Module1.operator_delete(a.items); } });
		}

		static IList<IList<int>> ReadSortOrders(StructuralConnectionMatchType* matchType)
		{
			IList<IList<int>> sortOrders = null;
			Module1.ConvertIntListListFromNative(matchType->sortOrders, ref sortOrders);
			return sortOrders;
		}

		[Fact]
		public void MatchType_KeepsGuidAndSortOrdersThroughNative()
		{
			Guid id = Guid.NewGuid();
			IList<IList<int>> sortOrders = new List<IList<int>> { new List<int> { 3, 1, 2 }, new List<int> { 7 } };
			StructuralConnectionMatchTypeProxy matchType = new StructuralConnectionMatchTypeProxy(id, sortOrders);
			StructuralConnectionMatchTypeProxy plain = new StructuralConnectionMatchTypeProxy(id);
			NativeConnectionMatchTypeArray native = default;
			IList<StructuralConnectionMatchTypeProxy> back = null;
			try
			{
				StructuralConnectionMatchType* written;
				// The converter hands out the proxy's own native object, which keeps the id as 16
				// raw bytes and the sort orders as a nested native list.
				Module1.ConvertStructuralConnectionMatchTypeToNative(ref matchType, &written, Required);
				Assert.True(written == matchType.getNativeObjectAsStructuralConnectionMatchType());
				Assert.Equal(id, *(Guid*)written->guid);
				Assert.Equal(sortOrders, ReadSortOrders(written));

				// The array is built by hand with room for three 8-byte pointers; item 1 is never
				// written, and the test expects it to come back as a null proxy.
				native.count = 3;
				native.items = (StructuralConnectionMatchType**)Module1.@new(3 * 8);
				native.items[0] = written;
				native.items[2] = plain.getNativeObjectAsStructuralConnectionMatchType();
				Module1.ConvertConnectionMatchTypeListFromNative(&native, ref back);
				StructuralConnectionMatchType* copy = back[0].getNativeObjectAsStructuralConnectionMatchType();
				// The list conversion copies each match type: a new pointer with the same id and
				// sort orders, and an empty sort-order list for the match type made without any.
				Assert.True(copy != written);
				Assert.Equal(id, *(Guid*)copy->guid);
				Assert.Equal(sortOrders, ReadSortOrders(copy));
				Assert.Null(back[1]);
				Assert.Empty(ReadSortOrders(back[2].getNativeObjectAsStructuralConnectionMatchType()));
			}
			finally
			{
				matchType.Dispose();
				plain.Dispose();
				Release(back ?? new List<StructuralConnectionMatchTypeProxy>());
				Module1.operator_delete(native.items);
			}
		}

		[Fact]
		public void DisposedMatchType_IsFreedOnceAndRejectsAccess()
		{
			// The same disposal rule as for the point proxies: the first Dispose destroys the
			// native object, the second must not throw, and conversion afterwards throws.
			StructuralConnectionMatchTypeProxy matchType = new StructuralConnectionMatchTypeProxy(Guid.NewGuid(), new List<IList<int>> { new List<int> { 1 } });
			ProxyLink link = Watch(matchType.getNativeObjectAsStructuralConnectionMatchType());
			matchType.Dispose();
			matchType.Dispose();
			Assert.True(Module1.ProxyLink_getReferencedSharedPtr(&link) == null);
			Module1.DestructProxyLink(&link);
			Assert.Throws<InvalidObjectExceptionProxy>(() => { StructuralConnectionMatchType* p; Module1.ConvertStructuralConnectionMatchTypeToNative(ref matchType, &p, Required); });
		}
	}
}
