/*
 * Checks the beam-system layout rule proxies and the element proxies. Layout rules keep the values
 * they were given. The range check sits in both the constructor and the setter, and a rejected set
 * keeps the old value. Element proxies made over one native block, by creators or by from-native
 * converters, must be of the expected class and must convert back to the same pointer, and that
 * conversion throws after Dispose. Document proxies convert to both document and controlled-access
 * pointers. A null proxy makes each managed-to-native converter write null or throw, as the
 * parameter option says.
 */
using System;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.DB.Steel;
using Autodesk.Revit.Proxy.DB.Structure;
using Autodesk.Revit.Proxy.Exceptions;
using Xunit;

namespace Program.Tests
{
	public unsafe class ElementAndLayoutRuleTests
	{
		// ---- beam-system layout rules ----

		[Fact]
		public void LayoutRulesKeepAndChangeTheirValues()
		{
			// Each rule is disposed at the end of the test, and the values read back must match
			// what its constructor got.
			using var fixedDistance = new LayoutRuleFixedDistanceProxy(2.5, BeamSystemJustifyTypeProxy.Center);
			using var fixedNumber = new LayoutRuleFixedNumberProxy(3);
			using var maximum = new LayoutRuleMaximumSpacingProxy(1.0);
			using var clear = new LayoutRuleClearSpacingProxy(0.5, BeamSystemJustifyTypeProxy.Beginning);
			Assert.Equal((2.5, BeamSystemJustifyTypeProxy.Center), (fixedDistance.Spacing, fixedDistance.JustifyType));
			Assert.Equal((3, 1.0), (fixedNumber.NumberOfLines, maximum.Spacing));
			Assert.Equal((0.5, BeamSystemJustifyTypeProxy.Beginning), (clear.Spacing, clear.JustifyType));

			// The setters change the stored values in place on the same proxies.
			fixedDistance.Spacing = 4.0;
			fixedDistance.JustifyType = BeamSystemJustifyTypeProxy.End;
			fixedNumber.NumberOfLines = 5;
			maximum.Spacing = 2.0;
			clear.Spacing = 1.5;
			Assert.Equal((4.0, BeamSystemJustifyTypeProxy.End), (fixedDistance.Spacing, fixedDistance.JustifyType));
			Assert.Equal((5, 2.0, 1.5), (fixedNumber.NumberOfLines, maximum.Spacing, clear.Spacing));
		}

		// Each value goes through the constructor and through the setter of a rule made with a
		// valid value; a rejected value throws from both and the setter keeps the old value.
		[Theory]
		[InlineData("distance", 1e-9, true)]
		[InlineData("distance", 29999.5, true)]
		[InlineData("distance", 0.0, false)]
		[InlineData("distance", 1e-10, false)]
		[InlineData("distance", 30000.0, false)]
		[InlineData("maximum", 1e-9, true)]
		[InlineData("maximum", 0.0, false)]
		[InlineData("maximum", 30000.0, false)]
		[InlineData("clear", 0.0, true)]
		[InlineData("clear", -1e-9, false)]
		[InlineData("clear", 30000.0, false)]
		[InlineData("number", 1.0, true)]
		[InlineData("number", 0.0, false)]
		[InlineData("number", -2.0, false)]
		public void LayoutRuleRangeIsCheckedByConstructorAndSetter(string rule, double value, bool accepted)
		{
			// Picks the rule's constructor; the number rule truncates the double to int, so its
			// cases use whole values.
			Func<double, LayoutRuleProxy> make = rule switch
			{
				"distance" => v => new LayoutRuleFixedDistanceProxy(v, BeamSystemJustifyTypeProxy.Center),
				"maximum" => v => new LayoutRuleMaximumSpacingProxy(v),
				"clear" => v => new LayoutRuleClearSpacingProxy(v, BeamSystemJustifyTypeProxy.Center),
				_ => v => new LayoutRuleFixedNumberProxy((int)v),
			};
			// A rule made with 10, which is valid for every kind, gives a setter to try and the
			// value to expect back after a rejected set.
			using var existing = make(10.0);
			Func<double> get = existing switch
			{
				LayoutRuleFixedDistanceProxy r => () => r.Spacing,
				LayoutRuleMaximumSpacingProxy r => () => r.Spacing,
				LayoutRuleClearSpacingProxy r => () => r.Spacing,
				LayoutRuleFixedNumberProxy r => () => r.NumberOfLines,
				_ => throw new InvalidOperationException(),
			};
			Action<double> set = existing switch
			{
				LayoutRuleFixedDistanceProxy r => v => r.Spacing = v,
				LayoutRuleMaximumSpacingProxy r => v => r.Spacing = v,
				LayoutRuleClearSpacingProxy r => v => r.Spacing = v,
				LayoutRuleFixedNumberProxy r => v => r.NumberOfLines = (int)v,
				_ => throw new InvalidOperationException(),
			};

			if (accepted)
			{
				// An accepted value must pass the constructor, whose rule is disposed at once, and
				// then the setter, and must read back unchanged. For distance, 1e-9 and 29999.5
				// pass while 1e-10 and 30000.0 fail, which puts both bounds between those pairs.
				using (make(value)) { }
				set(value);
				Assert.Equal(value, get());
			}
			else
			{
				// Both paths must throw ArgumentExceptionProxy, and the existing rule must still
				// hold 10.
				Assert.Throws<ArgumentExceptionProxy>(() => make(value));
				Assert.Throws<ArgumentExceptionProxy>(() => set(value));
				Assert.Equal(10.0, get());
			}
		}

		// ---- element proxies ----

		static readonly ManagedProxyToNativeParameter PassNull = new ManagedProxyToNativeParameter(ManagedProxyToNativeOption.PassNull, "level");

		[Fact]
		public void LevelFromNativeConvertsBackToTheSameElement()
		{
			// The proxy is built with false, and the test deletes the block itself in finally.
			Level* native = (Level*)Module1.@new(8);
			try
			{
				LevelProxy? level = new LevelProxy(native, false);
				Level* back = null;
				// A proxy built over a native element must convert back to that exact pointer.
				Module1.ConvertLevelToNative(ref level, &back, PassNull);
				Assert.True(back == native);
			}
			finally
			{
				Module1.operator_delete(native);
			}
		}

		// A creator or native-to-managed converter, over native element p, and the class it must give.
		static (ElementProxy? proxy, Type type)[] MakeElementProxies(void* p) => new (ElementProxy?, Type)[]
		{
			((ElementProxy)Module1.BeamSystemProxy_JoistSystem_Creator((JoistSystem*)p, true), typeof(BeamSystemProxy)),
			((ElementProxy)Module1.BeamSystemTypeProxy_JoistSystemAttr_Creator((JoistSystemAttr*)p, false), typeof(BeamSystemTypeProxy)),
			((ElementProxy)Module1.SpanDirectionSymbolProxy_SpanDirectionSymbol_Creator((SpanDirectionSymbol*)p, false), typeof(SpanDirectionSymbolProxy)),
			((ElementProxy)Module1.StructuralSettingsProxy_StructuralSettings_Creator((StructuralSettings*)p, false)!, typeof(StructuralSettingsProxy)),
			((ElementProxy)Module1.HubProxy_Hub_Creator((Hub*)p, false), typeof(HubProxy)),
			((ElementProxy)Module1.TrussProxy_TrussElement_Creator((TrussElement*)p, false)!, typeof(TrussProxy)),
			(From<BeamSystemProxy>((ref r) => Module1.ConvertJoistSystemFromNative((JoistSystem*)p, ref r)), typeof(BeamSystemProxy)),
			(From<SpanDirectionSymbolProxy>((ref r) => Module1.ConvertSpanDirectionSymbolFromNative((SpanDirectionSymbol*)p, ref r)), typeof(SpanDirectionSymbolProxy)),
			(From<StructuralConnectionHandlerProxy>((ref r) => Module1.ConvertStructuralConnectionHandlerFromNative((StructuralConnectionHandler*)p, ref r)), typeof(StructuralConnectionHandlerProxy)),
			(From<StructuralConnectionHandlerTypeProxy>((ref r) => Module1.ConvertStructuralConnectionHandlerTypeFromNative((StructuralConnectionHandlerType*)p, ref r)), typeof(StructuralConnectionHandlerTypeProxy)),
			(From<StructuralConnectionApprovalTypeProxy>((ref r) => Module1.ConvertStructuralConnectionApprovalTypeFromNative((StructuralConnectionApprovalType*)p, ref r)), typeof(StructuralConnectionApprovalTypeProxy)),
			(From<StructuralConnectionSettingsProxy>((ref r) => Module1.ConvertStructuralConnectionSettingsFromNative((StructuralConnectionSettings*)p, ref r)), typeof(StructuralConnectionSettingsProxy)),
			(From<SteelProxyElementProxy>((ref r) => Module1.ConvertSteelProxyElementFromNative((SteelProxyElement*)p, ref r)), typeof(SteelProxyElementProxy)),
		};

		/// <summary>
		/// A ref-parameter delegate, since the from-native converters fill a ref argument instead
		/// of returning a value.
		/// </summary>
		delegate void FromNative<T>(ref T? managed) where T : class;

		/// <summary>
		/// Runs a converter on a null variable and returns whatever it wrote there.
		/// </summary>
		static T? From<T>(FromNative<T> convert) where T : class
		{
			T? managed = null;
			convert(ref managed);
			return managed;
		}

		[Fact]
		public void ElementProxiesFromNativeAreOfTheirClassAndLoseTheElementOnDispose()
		{
			Element* native = (Element*)Module1.@new(8);
			try
			{
				// The call over null is checked only from index 6, the from-native converters,
				// which must give null; the six creator entries before them are not asserted.
				var proxies = MakeElementProxies(native);
				Assert.All(MakeElementProxies(null)[6..], made => Assert.Null(made.proxy));
				// Each proxy must be exactly its class and convert to the same native pointer;
				// after Dispose the same conversion throws InvalidObjectExceptionProxy.
				foreach (var (proxy, type) in proxies)
				{
					Assert.IsType(type, proxy);
					ElementProxy? element = proxy;
					Element* back = null;
					Module1.ConvertElementToNative(ref element, &back, PassNull);
					Assert.True(back == native);
					proxy!.Dispose();
					Assert.Throws<InvalidObjectExceptionProxy>(() => { Element* e; Module1.ConvertElementToNative(ref element, &e, PassNull); });
				}
				// Built over the same block, the beam-system type proxy gives the pointer back
				// through its own accessor.
				var beamSystemType = new BeamSystemTypeProxy((JoistSystemAttr*)native, false);
				Assert.True(beamSystemType.getNativeObjectAsJoistSystemAttr() == (JoistSystemAttr*)native);

				// The document proxy converts to the same pointer both as a document and as
				// controlled access, and both conversions fail after its Dispose.
				var document = From<DocumentProxy>((ref r) => Module1.ConvertDocumentFromNative((ADocument*)native, ref r));
				var connectors = From<ConnectorManagerProxy>((ref r) => Module1.ConvertConnectorManagerFromNative((ConnectorManager*)native, ref r));
				Assert.True(connectors!.getNativeObjectAsConnectorManager() == (ConnectorManager*)native);
				Assert.Null(From<DocumentProxy>((ref r) => Module1.ConvertDocumentFromNative(null, ref r)));
				ADocument* doc = null;
				ControlledConstDocAccess* access = null;
				Module1.ConvertDocumentToNative(ref document, &doc, PassNull);
				Module1.ConvertControlledDocAccessToNative(ref document, &access, PassNull);
				Assert.True(doc == native && access == native);
				document!.Dispose();
				Assert.Throws<InvalidObjectExceptionProxy>(() => { ADocument* d; Module1.ConvertDocumentToNative(ref document, &d, PassNull); });
				Assert.Throws<InvalidObjectExceptionProxy>(() => { ControlledConstDocAccess* a; Module1.ConvertControlledDocAccessToNative(ref document, &a, PassNull); });
			}
			finally
			{
				// The block is freed once, after every proxy over it has been used.
				Module1.operator_delete(native);
			}
		}

		// Each managed-to-native converter, given a null proxy: PassNull writes null, another option
		// throws ArgumentNullExceptionProxy naming the argument.
		[Theory]
		[InlineData("level")]
		[InlineData("sketchPlane")]
		[InlineData("familyInstance")]
		[InlineData("handler")]
		[InlineData("element")]
		[InlineData("document")]
		[InlineData("docAccess")]
		public void ManagedToNativeConvertersFollowTheNullRules(string converter)
		{
			// Runs the named converter on a null proxy of its type; the family-instance converter
			// takes its proxy by value, so null is passed directly.
			void Convert(void** output, ManagedProxyToNativeParameter param)
			{
				switch (converter)
				{
					case "level": { LevelProxy? m = null; Module1.ConvertLevelToNative(ref m, (Level**)output, param); break; }
					case "sketchPlane": { SketchPlaneProxy? m = null; Module1.ConvertSketchPlaneToNative(ref m, (SketchPlane**)output, param); break; }
					case "familyInstance": Module1.ConvertFamilyInstanceToNative(null, (FamilyInstance**)output, param); break;
					case "handler": { StructuralConnectionHandlerProxy? m = null; Module1.ConvertStructuralConnectionHandlerToNative(ref m, (StructuralConnectionHandler**)output, param); break; }
					case "element": { ElementProxy? m = null; Module1.ConvertElementToNative(ref m, (Element**)output, param); break; }
					case "document": { DocumentProxy? m = null; Module1.ConvertDocumentToNative(ref m, (ADocument**)output, param); break; }
					default: { DocumentProxy? m = null; Module1.ConvertControlledDocAccessToNative(ref m, (ControlledConstDocAccess**)output, param); break; }
				}
			}

			// A non-null starting value, so the test can see that PassNull wrote null.
			void* output = (void*)0x10;
			Convert(&output, PassNull);
			Assert.True(output == null);

			// Any other option throws and names the parameter from the descriptor, here "arg".
			var thrown = Assert.Throws<ArgumentNullExceptionProxy>(() =>
			{
				void* unused;
				Convert(&unused, new ManagedProxyToNativeParameter(ManagedProxyToNativeOption.Default, "arg"));
			});
			Assert.Equal("arg", thrown.ParamName);
		}
	}
}
