// Stand-in for the native half (OpenCV, the C++ standard library and Direct2D/DirectX 9 headers)
// that the managed code only holds pointers to. Only the layouts the managed code relies on.
namespace cv
{
    /// <summary>Stand-in for an OpenCV image; the managed code only keeps pointers to it.</summary>
    public struct Mat
    {
        public int rows;
        public int cols;
    }

    /// <summary>Stand-in for cv::Scalar: four doubles, 32 bytes.</summary>
    public struct Scalar
    {
        public double v0;
        public double v1;
        public double v2;
        public double v3;
    }
}

namespace std
{
    /// <summary>Stand-in for the native object list the match stage builds.</summary>
    public struct o
    {
        public int count;
    }
}

/// <summary>Stand-in for Direct2D's rectangle of four floats.</summary>
public struct D2D_RECT_F
{
    public float left;
    public float top;
    public float right;
    public float bottom;
}
