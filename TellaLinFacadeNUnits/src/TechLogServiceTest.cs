using System;
using NUnit.Framework;
using TellaLin.Facade.NUnits.Core;
using TellaLin.Interfaces;
using Factory=TellaLin.Business.Factory;

namespace TellaLin.Facade.NUnits
{
  /// <summary>
  /// This class tests the technical logging.
  /// </summary>
  [TestFixture]
  public class TechLogServiceTest
    : BaseInterfaceTest<ITechLogService>
  {
    #region Konstruktor

    /// <summary>
    /// This is the default constructor.
    /// </summary>
    public TechLogServiceTest()
      :base(Factory.TechLogService)
    {}

    #endregion

    #region Test Implementation

    /// <summary>
    /// Tests the output generation for method invocation logging.
    /// </summary>
    [Test]
    public void TestMethodInvocationLogging()
    {
      Service.LogFieldContent(GetType(), "Calculation result",
        CalcFab(10));
    }

    private int CalcFab(int value)
    {
      Service.LogMethodInvocation(GetType(), "CalcFab", value);

      int result = value > 1 ? CalcFab(value - 1) : 1;

      Service.LogMethodResult(GetType(), "CalcFab", value, " -> ", result);

      return result;
    }

    /// <summary>
    /// Tests the output generation for handled and logged exception.
    /// </summary>
    [Test]
    public void TestExceptionLogging()
    {
      Service.LogException(GetType(), new OutOfMemoryException());
    }

    /// <summary>
    /// Tests the output generation for warning log messages.
    /// </summary>
    [Test]
    public void TestWarningLogging()
    {
      Service.LogWarning(GetType(), "This is a warning!");
    }

    /// <summary>
    /// Tests the output generation for unexpected switch state.
    /// </summary>
    [Test]
    [ExpectedException(typeof(ArgumentOutOfRangeException))]
    public void TestSwitchLogging()
    {
      Service.LogUndefinedState(GetType(), "TestSwitchLogging, check");
    }

    #endregion
  }
}
