set -e
dotnet build src/LegacyWebApp/StartLegacyWebApp -o out
cd out
echo Served > index.html
(sleep 5; echo) | BROWSER=curl script -qec "mono StartLegacyWebApp.exe" | grep Served
cp StartLegacyWebApp.exe Unconfigured.exe
mono Unconfigured.exe | grep "Invalid port"
