# Stand-in for the Cendrelune launcher script, another program: prints how it was started.
import os
import sys

print("lanceur:", __file__, "isolated", sys.flags.isolated,
      "dont_write_bytecode", sys.flags.dont_write_bytecode, "cwd", os.getcwd())
