// The start's part of every scene the game loads: Application.LoadLevel asks for a scene by name
// and this builds it (Motor.ConstructorEscenas).
public static class Escenas
{
    /// <summary>
    /// Routes a scene name to the builder class that owns it. Each case label is a constant of that
    /// builder, so the lists here must match the names each builder's own Construir tests.
    /// </summary>
    public static void Construir(string escena)
    {
        // There is no default case: a name missing from these lists builds no objects and raises
        // no error.
        switch (escena)
        {
        case EscenasIniciales.Idioma:
        case EscenasIniciales.Presentacion:
            EscenasIniciales.Construir(escena);
            break;
        case EscenasMenu.SesionUsuario:
        case EscenasMenu.Menu:
        case EscenasMenu.Seleccion:
            EscenasMenu.Construir(escena);
            break;
        case EscenasTutorial.Movimientos1:
        case EscenasTutorial.Movimientos2:
        case EscenasTutorial.Golpes1:
        case EscenasTutorial.Golpes2:
        case EscenasTutorial.Final:
            EscenasTutorial.Construir(escena);
            break;
        // The tunnels scene has one name, so its builder takes no argument.
        case EscenaTuneles.Nombre:
            EscenaTuneles.Construir();
            break;
        case EscenasArena.Tutorial:
        case EscenasArena.Pequeno:
        case EscenasArena.Mediano:
        case EscenasArena.Grande:
        case EscenasArena.Antiguo:
        case EscenasArena.Proximamente:
            EscenasArena.Construir(escena);
            break;
        }
    }
}
