// Stand-in for the obfuscator runtime's start-up hooks: the assembly initialiser
// (a.tYnjqBmW4fKZ67I589.kLjw4iIsCLsZtxc4lksN0j) and the per-class static initialiser
// (b.s.DycTmKFzxfyX4). The recompiled program needs no runtime set-up, so both do nothing.
namespace a
{
    public static class tYnjqBmW4fKZ67I589
    {
        public static void kLjw4iIsCLsZtxc4lksN0j() { }
    }
}

namespace b
{
    public static class s
    {
        public static void DycTmKFzxfyX4() { }
    }
}
