using System;
namespace TalmeVel
{
    static class Program
    {
        [STAThread]
        static void Main() { }
    }
}
