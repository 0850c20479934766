/*
 * Base for CAN bus parsers, naming the attribute keys of four digital inputs, each overridable.
 */
namespace Aldavo.Labs.Clients.Traccar.Parsers.CanBus;

[PublicAPI]
public abstract class CanBusParser
{
    public virtual string DigitalInput1 => "in1";

    public virtual string DigitalInput2 => "in2";

    public virtual string DigitalInput3 => "in3";

    public virtual string DigitalInput4 => "in4";
}
