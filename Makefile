# Builds the program, the stand-in for the USB driver library (stubs/) and the tests.
BIN := src/bin/Debug/net48
TESTBIN := tests/bin/Debug/net48
STANDIN := stubs/SiUSBXp.c

.PHONY: build run test

build:
	dotnet build src/CYSABEX.csproj
	gcc -shared -fPIC -O2 -o $(BIN)/libSiUSBXp.so $(STANDIN) -lm

run: build
	mono $(BIN)/CYSABEX.exe

test:
	dotnet build tests/CYSABEX.Tests.csproj
	gcc -shared -fPIC -O2 -o $(TESTBIN)/libSiUSBXp.so $(STANDIN) -lm
	cd $(TESTBIN) && xvfb-run -a -s "-screen 0 1600x1200x24" mono xunit.console.exe CYSABEX.Tests.dll -noshadow
