/*
 * Delegate that takes a server and a client's details and returns a Boolean.
 */
using System;

namespace drariLin.Core.Net
{
    public delegate Boolean ClientEvent(Server serv, ClientInfo new_client);
}
