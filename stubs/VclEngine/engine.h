// Shared declarations of the native engine stand-in (see engine.cpp).
#pragma once
#include <cstdint>

#define EXPORT __attribute__((visibility("default")))
