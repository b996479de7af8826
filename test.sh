#!/usr/bin/env bash
# Starts the demo as a user would, Enter on its input, and checks what it prints.
out=$(echo | dotnet run --project src/Arbitrary_Waveforms/AMLowLevel.NET.Console.CS 2>&1)
echo "$out"
for s in "Identifier: Agilent81150" "InstrumentModel:  81150A" "ErrorQuery: 0, No error" "Press Enter to Exit"; do
  grep -qF "$s" <<<"$out" || { echo "missing: $s"; echo "0 passed, 1 failed"; exit 1; }
done
echo "1 passed, 0 failed"
