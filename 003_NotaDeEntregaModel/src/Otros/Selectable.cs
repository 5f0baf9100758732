/*
 * Empty marker attributes holding no data; what they mean comes from code that checks for their
 * presence.
 */
using System;

namespace NotaDeEntrega.Model.Otros {
    public sealed class Selectable : Attribute { }

    public sealed class Insertable : Attribute { }

    public sealed class Param : Attribute { }
}
