/* Stand-in for Windows' kernel32.dll under Mono on Linux: only the two calls that
 * TRUSTWIPE.Program makes. Under Mono the process already writes to the terminal that
 * started it, so attaching to and freeing a console have nothing to do and succeed. */
int AttachConsole(int processId)
{
    (void)processId;
    return 1;
}

int FreeConsole(void)
{
    return 1;
}
