using System;

namespace RandomPlayer
{
  public partial class Conversion
  {
    public void SetMemoryVideoParam(int vId)
    {
    }

    public void ResetSize()
    {
    }

    public void Pause(int vId, int pause)
    {
    }

    public void Close()
    {
    }
  }
}
