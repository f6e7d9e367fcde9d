#!/bin/bash
# Stand-in for a serial cable and the device at its far end: socat links COM<n> in the working
# directory (the port the program opens) to COM<n>-device, the device's end, which a person or a
# test writes the device's bytes to and reads what the program sends from. Runs until killed.
exec socat pty,rawer,link="COM$1" pty,rawer,link="COM$1-device"
