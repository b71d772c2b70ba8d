/*
 * Represents beam-system layout rules as managed objects whose settings live only in their own
 * fields; each derived rule passes a null native pointer to the base. The fixed-distance and
 * maximum-spacing rules accept spacings from 1E-09 up to, but not including, 30000. The
 * clear-spacing rule accepts 0 up to, but not including, 30000, and the fixed-number rule accepts
 * any positive count. Each constructor stores its arguments, then validates them, and if a check
 * fails it disposes the base before the ArgumentExceptionProxy escapes. Setters apply the same
 * ranges as their constructors and leave the field unchanged when they throw.
 */
using System.Runtime.InteropServices;
using System.Security;

using Autodesk.Revit.Proxy.Exceptions;

namespace Autodesk.Revit.Proxy.DB
{
    /// <summary>
    /// Common base of the four layout rules. It only forwards the native pointer to APIObjectProxy
    /// and chains disposal, so every rule shares one cleanup path.
    /// </summary>
    internal abstract class LayoutRuleProxy : APIObjectProxy
    {
        /// <summary>
        /// Empty, so Dispose(true) does no class-specific work before handing off to the base.
        /// </summary>
        private void dispose()
        {
        }

        /// <summary>
        /// Private protected, so only derived classes in this assembly can construct a rule.
        /// </summary>
        private protected unsafe LayoutRuleProxy(void* pNativeObject)
            : base(pNativeObject)
        {
        }

        /// <summary>
        /// A_0 true means an explicit dispose: the private dispose runs, and the finally then calls
        /// base.Dispose(true) even if that step throws. The return inside the try still passes
        /// through the finally. A_0 false skips the private dispose and passes false on.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            if (A_0)
            {
                try
                {
                    dispose();
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }

            // Reached only when A_0 is false, because the true branch returns from inside the try.
            base.Dispose(false);
        }
    }

    /// <summary>
    /// Rule with a spacing and a justification type; the spacing must stay in [1E-09, 30000).
    /// </summary>
    internal class LayoutRuleFixedDistanceProxy : LayoutRuleProxy
    {
        private double m_spacing;

        private BeamSystemJustifyTypeProxy m_justifyType;

        private void dispose()
        {
        }

        /// <summary>
        /// Both fields are assigned before validation, so a rejected object already holds the bad
        /// values when its base is disposed; only the exception reaches the caller.
        /// </summary>
        internal unsafe LayoutRuleFixedDistanceProxy(double spacing, BeamSystemJustifyTypeProxy justifyType)
            : base(null)
        {
            m_spacing = spacing;
            m_justifyType = justifyType;
            bool constructed = false;
            try
            {
                // The lower bound 1E-09 rejects zero, negatives and tiny positives, and the upper
                // bound is exclusive. For example, 0.5 and 29999.9 pass, while 0, -1 and 30000
                // throw.
                if (spacing < 1E-09 || spacing >= 30000.0)
                {
                    string sourceFunction = "Autodesk::Revit::Proxy::DB::LayoutRuleFixedDistanceProxy::LayoutRuleFixedDistanceProxy";
                    // The error report carries the name of the function that raised it plus a
                    // location. Both message strings passed to the exception are empty.
                    FunctionIdProxy functionId = new FunctionIdProxy("F:\\Ship_0_1\\2027_px64\\Source\\Structural\\StructuralDBAPI\\Source\\APIBeamSystemLayoutRuleProxy.cpp", 33, sourceFunction);
                    string empty = string.Empty;
                    throw new ArgumentExceptionProxy(functionId, empty, empty);
                }

                // constructed is set only after validation passes, so a throw disposes the base in
                // the finally before the exception leaves.
                constructed = true;
            }
            finally
            {
                // The finally runs on both paths, but the base is disposed only when the throw
                // skipped setting constructed.
                if (!constructed)
                {
                    base.Dispose(true);
                }
            }
        }

        internal unsafe double Spacing
        {
            get
            {
                return m_spacing;
            }
            set
            {
                // Same range as the constructor, written as negated comparisons. For example, 0.5
                // is stored, while 0 or 30000 falls through to the throw and m_spacing keeps its
                // previous value.
                if (!(value < 1E-09) && !(value >= 30000.0))
                {
                    m_spacing = value;
                    return;
                }

                string sourceFunction = "Autodesk::Revit::Proxy::DB::LayoutRuleFixedDistanceProxy::Spacing::set";
                FunctionIdProxy functionId = new FunctionIdProxy("F:\\Ship_0_1\\2027_px64\\Source\\Structural\\StructuralDBAPI\\Source\\APIBeamSystemLayoutRuleProxy.cpp", 49, sourceFunction);
                string empty = string.Empty;
                throw new ArgumentExceptionProxy(functionId, empty, empty);
            }
        }

        /// <summary>
        /// Both constructor and setter store the value without any check.
        /// </summary>
        internal unsafe BeamSystemJustifyTypeProxy JustifyType
        {
            get
            {
                return m_justifyType;
            }
            set
            {
                m_justifyType = value;
            }
        }

        /// <summary>
        /// Same chain as the base class: this class's empty dispose runs, then base.Dispose(true)
        /// runs in a finally.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            if (A_0)
            {
                try
                {
                    dispose();
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }

            base.Dispose(false);
        }
    }

    /// <summary>
    /// Rule defined by a count of beam lines instead of a spacing.
    /// </summary>
    internal class LayoutRuleFixedNumberProxy : LayoutRuleProxy
    {
        /// <summary>
        /// Holds a positive count once construction succeeds.
        /// </summary>
        private int m_numberOfLines;

        private void dispose()
        {
        }

        /// <summary>
        /// A count of 1 or more is accepted. 0 or any negative count throws after the base has been
        /// disposed.
        /// </summary>
        internal unsafe LayoutRuleFixedNumberProxy(int numberOfLines)
            : base(null)
        {
            m_numberOfLines = numberOfLines;
            bool constructed = false;
            try
            {
                if (numberOfLines <= 0)
                {
                    string sourceFunction = "Autodesk::Revit::Proxy::DB::LayoutRuleFixedNumberProxy::LayoutRuleFixedNumberProxy";
                    FunctionIdProxy functionId = new FunctionIdProxy("F:\\Ship_0_1\\2027_px64\\Source\\Structural\\StructuralDBAPI\\Source\\APIBeamSystemLayoutRuleProxy.cpp", 68, sourceFunction);
                    string empty = string.Empty;
                    throw new ArgumentExceptionProxy(functionId, empty, empty);
                }

                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    base.Dispose(true);
                }
            }
        }

        internal unsafe int NumberOfLines
        {
            get
            {
                return m_numberOfLines;
            }
            set
            {
                // Only counts above zero are stored. For example, 3 replaces the count, while 0
                // throws and keeps the old one.
                if (value > 0)
                {
                    m_numberOfLines = value;
                    return;
                }

                string sourceFunction = "Autodesk::Revit::Proxy::DB::LayoutRuleFixedNumberProxy::NumberOfLines::set";
                FunctionIdProxy functionId = new FunctionIdProxy("F:\\Ship_0_1\\2027_px64\\Source\\Structural\\StructuralDBAPI\\Source\\APIBeamSystemLayoutRuleProxy.cpp", 84, sourceFunction);
                string empty = string.Empty;
                throw new ArgumentExceptionProxy(functionId, empty, empty);
            }
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            if (A_0)
            {
                try
                {
                    dispose();
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }

            base.Dispose(false);
        }
    }

    /// <summary>
    /// Rule with only a spacing limit and no justification field.
    /// </summary>
    internal class LayoutRuleMaximumSpacingProxy : LayoutRuleProxy
    {
        private double m_spacing;

        private void dispose()
        {
        }

        /// <summary>
        /// Same accepted range as the fixed-distance rule: 1E-09 inclusive to 30000 exclusive.
        /// </summary>
        internal unsafe LayoutRuleMaximumSpacingProxy(double spacing)
            : base(null)
        {
            m_spacing = spacing;
            bool constructed = false;
            try
            {
                if (spacing < 1E-09 || spacing >= 30000.0)
                {
                    string sourceFunction = "Autodesk::Revit::Proxy::DB::LayoutRuleMaximumSpacingProxy::LayoutRuleMaximumSpacingProxy";
                    FunctionIdProxy functionId = new FunctionIdProxy("F:\\Ship_0_1\\2027_px64\\Source\\Structural\\StructuralDBAPI\\Source\\APIBeamSystemLayoutRuleProxy.cpp", 93, sourceFunction);
                    string empty = string.Empty;
                    throw new ArgumentExceptionProxy(functionId, empty, empty);
                }

                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    base.Dispose(true);
                }
            }
        }

        internal unsafe double Spacing
        {
            get
            {
                return m_spacing;
            }
            set
            {
                // Same range check as the constructor; a rejected value leaves m_spacing as it
                // was.
                if (!(value < 1E-09) && !(value >= 30000.0))
                {
                    m_spacing = value;
                    return;
                }

                string sourceFunction = "Autodesk::Revit::Proxy::DB::LayoutRuleMaximumSpacingProxy::Spacing::set";
                FunctionIdProxy functionId = new FunctionIdProxy("F:\\Ship_0_1\\2027_px64\\Source\\Structural\\StructuralDBAPI\\Source\\APIBeamSystemLayoutRuleProxy.cpp", 109, sourceFunction);
                string empty = string.Empty;
                throw new ArgumentExceptionProxy(functionId, empty, empty);
            }
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            if (A_0)
            {
                try
                {
                    dispose();
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }

            base.Dispose(false);
        }
    }

    /// <summary>
    /// Rule with a spacing and a justification type. Unlike the other two spacing rules, it accepts
    /// a spacing of zero.
    /// </summary>
    internal class LayoutRuleClearSpacingProxy : LayoutRuleProxy
    {
        private double m_spacing;

        private BeamSystemJustifyTypeProxy m_justifyType;

        private void dispose()
        {
        }

        internal unsafe LayoutRuleClearSpacingProxy(double spacing, BeamSystemJustifyTypeProxy justifyType)
            : base(null)
        {
            m_spacing = spacing;
            m_justifyType = justifyType;
            bool constructed = false;
            try
            {
                // The lower bound here is 0, not 1E-09. So 0 and 0.5 pass, while -0.1 and 30000
                // throw.
                if (spacing < 0.0 || spacing >= 30000.0)
                {
                    string sourceFunction = "Autodesk::Revit::Proxy::DB::LayoutRuleClearSpacingProxy::LayoutRuleClearSpacingProxy";
                    FunctionIdProxy functionId = new FunctionIdProxy("F:\\Ship_0_1\\2027_px64\\Source\\Structural\\StructuralDBAPI\\Source\\APIBeamSystemLayoutRuleProxy.cpp", 119, sourceFunction);
                    string empty = string.Empty;
                    throw new ArgumentExceptionProxy(functionId, empty, empty);
                }

                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    base.Dispose(true);
                }
            }
        }

        internal unsafe double Spacing
        {
            get
            {
                return m_spacing;
            }
            set
            {
                // Same range as this class's constructor, so zero is storable here but not in the
                // other spacing rules.
                if (!(value < 0.0) && !(value >= 30000.0))
                {
                    m_spacing = value;
                    return;
                }

                string sourceFunction = "Autodesk::Revit::Proxy::DB::LayoutRuleClearSpacingProxy::Spacing::set";
                FunctionIdProxy functionId = new FunctionIdProxy("F:\\Ship_0_1\\2027_px64\\Source\\Structural\\StructuralDBAPI\\Source\\APIBeamSystemLayoutRuleProxy.cpp", 135, sourceFunction);
                string empty = string.Empty;
                throw new ArgumentExceptionProxy(functionId, empty, empty);
            }
        }

        internal unsafe BeamSystemJustifyTypeProxy JustifyType
        {
            get
            {
                return m_justifyType;
            }
            set
            {
                m_justifyType = value;
            }
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            if (A_0)
            {
                try
                {
                    dispose();
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }

            base.Dispose(false);
        }
    }
}
