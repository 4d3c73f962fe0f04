MCS = mcs -r:System.Windows.Forms.dll -r:System.IO.Compression.dll -r:System.IO.Compression.FileSystem.dll

bin/Setup.exe: src/*.cs
	mkdir -p bin
	$(MCS) -target:winexe -out:$@ src/*.cs

test: bin/Setup.exe
	$(MCS) -out:bin/Tests.exe tests/Tests.cs src/SetupText.cs src/SetupForm.cs
	timeout 120 xvfb-run -a mono bin/Tests.exe

deps:
	apt-get update
	apt-get install -y mono-mcs libmono-system-windows-forms4.0-cil libmono-system-io-compression-filesystem4.0-cil xvfb xauth
