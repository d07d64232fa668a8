using System;

namespace Ixvotix.SignalLab
{
  public struct RealComplex
  {
    public Double Real;
    public Double Imaginary;
  }
}
