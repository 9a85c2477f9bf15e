/*
 * Holds one captured Exception in a private field.
 */
using System;

internal sealed class ErrorHolder
{
    private Exception error;
}
