/*
 * Declares a callback type that takes one ModbusRequest and returns nothing.
 */
using App.Modbus;

namespace Commands
{
    public delegate void CommandHandler(ModbusRequest request);
}
