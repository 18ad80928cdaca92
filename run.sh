#!/usr/bin/env bash
# Starts the API stand-in (http://localhost:5080) and the web app (http://localhost:5000) together.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build Web.sln
dotnet run --no-build --project stubs/Api &
api=$!
trap 'kill $api 2>/dev/null' EXIT
dotnet run --no-build --project src --urls http://localhost:5000
