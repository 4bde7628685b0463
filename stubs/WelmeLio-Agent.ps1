# Stand-in for the agent script, outside code this project does not hold: it only writes
# one line naming its working directory into WelmeLio-Agent.log there.
"Gestartet in $PWD" | Out-File WelmeLio-Agent.log
