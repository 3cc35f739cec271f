// Generated code for Entitas: the one shared pool.
public static class Pools
{
    public static Entitas.Pool pool { get; set; } = new Entitas.Pool();
}
